/*
 * Protobuf dictionary that maps string keys to LootEntryMessage entries through the template
 * contract.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Loot
{
	[ProtoContractTemplate()]
	[System.Serializable]
	public class LootEntryDictionaryMessage: ProtobufDictionary<string, LootEntryMessage>
	{
		public LootEntryDictionaryMessage(){}
	}
}
