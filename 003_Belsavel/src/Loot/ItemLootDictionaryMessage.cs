using System;
using ProtoBuf;

using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.Loot
{
	/// <summary>
	/// Dictionary binding from itemLootId to ItemLootMessage.
	/// </summary>
	[Serializable]
	[ProtoContractTemplate]
	public class ItemLootDictionaryMessage : ProtobufDictionary<int, ItemLootMessage>
	{
		public ItemLootDictionaryMessage()
		{
		}
	}
}
