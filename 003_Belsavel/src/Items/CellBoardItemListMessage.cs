using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Items
{
	[Serializable]
	[ProtoContract]
	public class CellBoardItemListMessage : ProtobufList<CellBoardItemMessage>
	{
	}
}
