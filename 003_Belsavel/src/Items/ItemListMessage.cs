/*
 * A protobuf list of ItemMessage entries, serialized as one message.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Items
{
	[Serializable]
	[ProtoContractTemplate]
	public class ItemListMessage : ProtobufList<ItemMessage>
	{
	}
}
