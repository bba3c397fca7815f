using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Items
{
	[Serializable]
	[ProtoContract]
	public class CellBoardItemListMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public object /*H2B-UNRESOLVED*/ values;
	}
}
