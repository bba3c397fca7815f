using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Loot
{
	[Serializable]
	[ProtoContract]
	public class LootEntryListMessage : ProtobufList<LootEntryMessage>
	{
	}
}
