/*
 * Exposes the reward data held in the component's data source and grants three kinds of reward: a
 * board expansion, game currency and board items. Each Reward method first calls its matching Can
 * check and returns false without granting anything if the check fails. Currency and item rewards
 * return true once granted. The expansion reward returns the result of
 * BoardExpansionFeature.GrantExpansion.
 */
using Belsavel.Core;
using Belsavel.Core.API;
using S8Debug = Belsavel.Core.S8Debug;
using Belsavel.Currency;
using Belsavel.EntityComponentSystem;
using Belsavel.Items;
using Belsavel.CellBoard;

using System.Collections.Generic;

namespace Belsavel.OrderEntityComponentSystem
{
    public class RewardComponent : S8Component<RewardComponentMessage>
    {
        public string LootEntryKey
        {
            get { return DataSource.lootEntryKey; }
        }
        
        public int ExpansionId
        {
            get { return DataSource.expansionId;}
        }

        public GameCurrencyAmountGroupMessage GameCurrencyAmountGroupMessage
        {
            get { return DataSource.gameCurrencyAmountGroupMessage; }
        }

        public List<ItemQuantityMessage> ItemQuantities
        {
            get { return DataSource.itemQuantities; }
        }

        public bool CanRewardExpansion()
        {
            // An id of zero or less means there is no expansion to grant.
            if (ExpansionId <= 0)
            {
                return false;
            }
            if (!BoardExpansionFeature.CanGrantExpansion(ExpansionId))
            {
                return false;
            }
            return true;
        }

        public bool RewardExpansion()
        {
            if (!CanRewardExpansion())
            {
                return false;
            }
            return BoardExpansionFeature.GrantExpansion(ExpansionId);
        }

        public bool CanRewardCurrency()
        {
            // A missing currency group means there is no currency reward. An empty currencyAmounts
            // array passes the loop and returns true.
            if (GameCurrencyAmountGroupMessage == null)
            {
                return false;
            }

            for (int i = 0; i < GameCurrencyAmountGroupMessage.currencyAmounts.Length; ++i)
            {
                GameCurrencyAmountMessage gameCurrencyAmountMessage = GameCurrencyAmountGroupMessage.currencyAmounts[i];
                // Each currency id must already resolve to a user currency. One unknown id blocks
                // the whole currency reward.
                if (CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(gameCurrencyAmountMessage.currencyId) == null)
                {
                    return false;
                }
            }

            return true;
        }

        public bool RewardCurrency()
        {
            if (!CanRewardCurrency())
            {
                return false;
            }
            // Amounts are granted from the reward object built from the group, not read directly
            // from the message.
            ICurrencyReward currencyReward = GameCurrencyReward.CreateGameCurrencyReward(GameCurrencyAmountGroupMessage);
            for (int i = 0; i < currencyReward.CurrencyAmounts.Length; ++i)
            {
                CurrencyManagerFactory.GetCurrencyManager().GainCurrency(currencyReward.CurrencyAmounts[i]);
            }
            return true;
        }

        public bool CanRewardItems()
        {
            // A missing list means there are no item rewards. An empty list returns true.
            if (ItemQuantities == null)
            {
                return false;
            }

            for (int i=0;i<ItemQuantities.Count;i++)
            {
                var itemQuantity = ItemQuantities[i];
                // Storage is checked one quantity at a time. The check does not reserve space for
                // the others in the list.
                if (!BoardStorageManager.Instance.CanStoreBoardItem(itemQuantity))
                {
                    return false;
                }
            }
            
            return true;
        }

        public bool RewardItems()
        {
            if (!CanRewardItems())
            {
                return false;
            }

            for (int i=0; i < ItemQuantities.Count; i++)
            {
                var itemQuantity = ItemQuantities[i];
                // The quantities were checked in CanRewardItems just before, so each one is stored
                // here without a second check.
                BoardStorageManager.Instance.StoreBoardItem(itemQuantity.itemId, itemQuantity.quantity, false, true);
            }
            return true;
        }
    }
}
