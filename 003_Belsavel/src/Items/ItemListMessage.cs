using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Items
{
	[Serializable]
	[ProtoContract]
	public class ItemListMessage : ProtobufList<ItemMessage>
	{
	}
}
