/*
 * Protobuf message for one loot entry: its key, a level range from minLevel to maxLevel, and the
 * keys of its loot pools.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Loot
{
	[ProtoContract]
	[System.Serializable]
	public class LootEntryMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public string entryKey;
		[ProtoMember(2)]
		public int minLevel;
		[ProtoMember(3)]
		public int maxLevel;
		[ProtoMember(4)]
		public string[] lootPoolKeys;

		public LootEntryMessage (){}
	}
}
