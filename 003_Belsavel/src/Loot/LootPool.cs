/*
 * Picks one loot drop from a pool of drop ids by weighted choice. GetValidDrops resolves each id
 * through LootDropListFactory and skips missing or invalid drops. If the loot manager forces any
 * drops, only the forced ones are kept. SelectReward sorts the remaining drops by id and uses a
 * hash of the given string and the user id to pick one, so the same inputs always give the same
 * drop.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Rewards;

namespace Belsavel.Loot
{
    using LootDrops = System.Collections.Generic.List<ILootDrop>;

    public class LootPool
    {
    	LootPoolMessage _lootPoolMessage = null;
        
        public LootPool(LootPoolMessage message)
        {
            _lootPoolMessage = message;
        }
        
        public string DropKey
        {
            get { return _lootPoolMessage.dropKey; }
        }
        
        public int[] LootDropIds
        {
            get { return _lootPoolMessage.lootDropIds; }
        }
        
        public ILootDrop SelectReward(string hashString, long now)
        {
            LootDrops validLootDrops;
            int totalWeight = GetValidDrops(out validLootDrops, now);

            if (validLootDrops.Count <= 0)
            {
                return null;
            }

            // A pool whose valid drops all weigh zero gives no reward.
            if (totalWeight <= 0)
            {
                return null;                
            }

            // Sorting by id makes the pick independent of the order in which ids are listed in the
            // pool.
            validLootDrops.Sort();

            // Walks the drops, subtracting each weight until the choice falls inside one. For
            // example, weights 3 and 5 total 8, and a hash of 13 gives a choice of 5. Since 5 is
            // not below 3 it drops to 2, and 2 is below 5, so the second drop is picked.
            int choice = MathUtils.ComputeHash(hashString, UserInfo.Instance.Id) % totalWeight;
            
            for (int ci = 0; ci < validLootDrops.Count; ci++)
            {
                ILootDrop lootDrop = validLootDrops[ci];
                if (choice < lootDrop.Weight)
                {
                    return lootDrop;
                }
                
                choice -= lootDrop.Weight;
            }

            return null;
        }

        public int GetValidDrops(out LootDrops validLootDrops, long now)
        {
            int[] dropIds = this.LootDropIds;
            
            LootDrops forcedDrops = new LootDrops();
            LootDrops normalDrops  = new LootDrops();

            ILootDropList lootDropList = LootDropListFactory.GetLootDropList();

            int totalForcedWeight = 0;
            int totalNormalWeight = 0;

            ILootManager lootManager = Registry<ILootManager>.Instance.NamedObject("ILootManager");
            for (int ci = 0; ci < dropIds.Length; ci++)
            {
                ILootDrop lootDrop = lootDropList.LoadByLootDropId(dropIds[ci]);

                if (lootDrop == null || lootDrop.IsValid(now) == false)
                {
                    continue;
                }
                
                if (lootManager.ShouldForceLootDrop(lootDrop))
                {
                    forcedDrops.Add(lootDrop);
                    totalForcedWeight += lootDrop.Weight;
                }
                else
                {
                    normalDrops.Add(lootDrop);
                    totalNormalWeight += lootDrop.Weight;
                }                
            }

            // Forced drops take priority: if even one drop is forced, every normal drop and its
            // weight are discarded.
            if (forcedDrops.Count > 0)
            {
                validLootDrops = forcedDrops;
                return totalForcedWeight;
            }

            validLootDrops = normalDrops;
            return totalNormalWeight;
        }
    }
}
