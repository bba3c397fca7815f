/*
 * Protobuf dictionary that maps string keys to LootPoolMessage pools, declared through the
 * template contract attribute.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Loot
{
	[ProtoContractTemplate()]
	[System.Serializable]
	public class LootPoolDictionaryMessage : ProtobufDictionary<string, LootPoolMessage>
	{
		public LootPoolDictionaryMessage ()
		{
		}
	}
}
