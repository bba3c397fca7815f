/*
 * Fills a `RewardGroupMessage` from a `RewardGroup`. For each quantity it builds a reward-quantity
 * message that wraps a nested reward message, then stores the results as an array. It then
 * replaces the rewarded-currency group and fills it from the group's currency reward.
 */
using System.Collections.Generic;
using System.Linq;
using Belsavel.Currency;

namespace Belsavel.Rewards
{
    public static class RewardGroupMessageExtensions
    {
        public static void InitializeFromRewardGroup(this RewardGroupMessage message, RewardGroup rewardGroup)
        {
            // A null group leaves the message untouched, including any existing quantities and
            // currency.
            if (rewardGroup == null)
            {
                return;
            }

            List<RewardQuantityMessage> rewardQuantities = new List<RewardQuantityMessage>();
            foreach (RewardQuantity quantity in rewardGroup.RewardQuantities)
            {
                RewardQuantityMessage rewardQuantityMessage = new RewardQuantityMessage();

                RewardMessage rewardMessage = new RewardMessage();
                rewardMessage.InitializeFromReward(quantity.Reward);
                rewardQuantityMessage.rewardMessage = rewardMessage;
                
                rewardQuantityMessage.quantity = quantity.Quantity;

                rewardQuantities.Add(rewardQuantityMessage);
            }
            // Replaces any earlier `quantities` array rather than appending to it.
            message.quantities = rewardQuantities.ToArray();

            // Rewarded Currency
            message.rewardedCurrency = new GameCurrencyAmountGroupMessage();
            message.rewardedCurrency.InitializeFromICurrencyReward(rewardGroup.CurrencyReward);

        }
    }
}
