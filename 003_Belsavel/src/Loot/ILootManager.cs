/*
 * Selects loot drops for entry keys and item loot entries, writing results into caller-supplied
 * collections, and maps drops to ids and gives their rewards.
 */
using System.Collections.Generic;

namespace Belsavel.Loot {
    public interface ILootManager {
        Dictionary<int,int> FindLootDropIdsForLootDrops(LootDropsForItemLoot lootDropsForItemLoot,
            ILootDropChangeEvent lootDropChangeEvent);
        void GiveRewardsForLootDrops(LootDropsForItemLoot lootDropsForItemLoot, ILootDropChangeEvent lootDropChangeEvent);
        /// <summary>
        /// Selection results go into the caller's out list rather than a return value.
        /// </summary>
        void SelectLootForLootEntries(List<string> lootEntryKeys, string hashStringPrefix, List<ILootDrop> outLootDropIds, long now);
        void SelectLootForLootEntry(string lootEntryKey, string hashStringPrefix, List<ILootDrop> outLootDrops, long now);
        void SelectLootForItemLootEntries(List<ItemLootEntry> itemLootEntries, string hashStringPrefix, LootDropsForItemLoot outLootDrops, long now);

        bool ShouldForceLootDrop(ILootDrop lootDrop);
    }
}
