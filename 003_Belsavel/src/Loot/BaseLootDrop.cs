/*
 * Wraps a BaseLootDropMessage as a loot drop with a level range, weight and roll count, and builds
 * its reward lazily on first request. Validity comes from a static criteria set, built once in the
 * static constructor, whose only criterion is that the user is within the drop's level range.
 * CompareTo orders drops by id, so lists of drops sort the same way every time.
 */
using System;
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Rewards;

namespace Belsavel.Loot
{
	public class BaseLootDrop : ILevelRangeInfo, IComparable, ILootDrop
	{
        public static Criteria<BaseLootDrop> isValidCriteria;

        private BaseLootDropMessage _lootDropMessage = null;
        /// <summary>
        /// Holds the first reward built. When neither reward message is present nothing is cached,
        /// so every call checks the messages again.
        /// </summary>
        private IRewardDescriptor _cachedReward = null;

        public BaseLootDrop(BaseLootDropMessage message)
        {
            _lootDropMessage = message;
        }

        static BaseLootDrop()
        {
            BaseLootDrop.isValidCriteria = new Criteria<BaseLootDrop>();
            BaseLootDrop.isValidCriteria.And(new CriterionUserInLevelRange<BaseLootDrop>());
        }

        //Starting Wrappers
        public int LootDropId
        {
            get { return _lootDropMessage.id; }
        }

        public string DropKey
        {
            get { return _lootDropMessage.dropKey; }
        }

        public int MaxRolls
        {
            get { return _lootDropMessage.maxRolls; }
        }

        public int Weight
        {
            get { return _lootDropMessage.weight; }
        }
        
        public string LootDropRewardKey
        {
            get 
            { 
                if (_lootDropMessage.keyRewardMessage == null)
                {
                    return null;
                }
                
                return _lootDropMessage.keyRewardMessage.dropKey; 
            }
        }

        public IRewardDescriptor GetReward()
        {
            if (_cachedReward != null)
            {
                return _cachedReward;
            }

            if (_lootDropMessage.itemRewardMessage == null && _lootDropMessage.currencyGroupRewardMessage == null)
            {
                return null;
            }

            if (_lootDropMessage.itemRewardMessage != null)
            {
                LootDropItemReward itemReward = new LootDropItemReward(_lootDropMessage.itemRewardMessage);
                _cachedReward = itemReward.GetReward();
            }

            // If both an item and a currency message are present, the currency reward overwrites
            // the item reward, so only the currency reward is returned.
            if (_lootDropMessage.currencyGroupRewardMessage != null)
            {
                GameCurrencyReward currencyReward = new GameCurrencyReward(_lootDropMessage.currencyGroupRewardMessage);
                _cachedReward = new RewardDescriptor()
                {
                    CurrencyReward = currencyReward
                };
            }

            return _cachedReward;
        }

        public int MinLevel
        {
            get { return _lootDropMessage.minLevel; }
        }

        public int MaxLevel
        {
            get { return _lootDropMessage.maxLevel; }
        }

        //Helpers
        public bool IsValid(long now)
        {
            // The now argument is not used; validity depends only on the shared criteria.
            return isValidCriteria.IsCriterionMet(this);
        }

        public int CompareTo(object other)
        {
            // Comparing against anything that is not a BaseLootDrop makes this cast throw.
            BaseLootDrop otherDrop = (BaseLootDrop)other;
            
            return this.LootDropId.CompareTo(otherDrop.LootDropId);
        }
	}
}
