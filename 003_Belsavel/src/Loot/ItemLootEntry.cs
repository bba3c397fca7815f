/*
 * Pairs a loot entry key with an item loot id, both set once at construction.
 */
using Belsavel.Core;

namespace Belsavel.Loot
{
    public class ItemLootEntry
    {
		public string lootEntryKey;
		public int itemLootId;

		public ItemLootEntry(string lootEntryKey, int itemLootId)
		{
			this.lootEntryKey = lootEntryKey;
			this.itemLootId = itemLootId;
		}
    }
}
