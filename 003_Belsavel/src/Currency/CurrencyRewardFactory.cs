/*
 * Converts currency rewards to and from the grouped currency-amount message. The `IReward`
 * overload keeps only the `CurrencyReward` entries and passes them to the typed overload. That
 * overload sets `requireAll` and emits one amount message per reward, in list order.
 * `MakeCurrencyRewards` reverses the mapping and returns the rewards typed as `IReward`.
 */
using System.Collections.Generic;
using Belsavel.Rewards;
using Belsavel.S8Linq;

namespace Belsavel.Currency
{
    public static class CurrencyRewardFactory
    {
        public static GameCurrencyAmountMessage MakeCurrencyAmountMessage(CurrencyReward reward)
        {
            return new GameCurrencyAmountMessage(reward.CurrencyId, reward.Amount);
        }

        public static GameCurrencyAmountGroupMessage MakeCurrencyAmountGroupMessage(IList<IReward> rewards)
        {
            // Entries of any other reward type are dropped. A list with no currency rewards gives
            // a group with an empty `currencyAmounts` array.
            IList<CurrencyReward> currencyRewards = rewards.GetWhereEnumerable(reward => reward is CurrencyReward).Select<IReward, CurrencyReward>(reward => reward as CurrencyReward);
            return MakeCurrencyAmountGroupMessage(currencyRewards);
        }

        public static GameCurrencyAmountGroupMessage MakeCurrencyAmountGroupMessage(IList<CurrencyReward> rewards)
        {
            GameCurrencyAmountGroupMessage message = new GameCurrencyAmountGroupMessage();
            message.requireAll = true;
            // The array is sized to the input, so index `i` of the message matches reward `i`. An
            // empty list gives a zero-length array.
            message.currencyAmounts = new GameCurrencyAmountMessage[rewards.Count];
            for (int i = 0; i < rewards.Count; i++)
            {
                message.currencyAmounts[i] = MakeCurrencyAmountMessage(rewards[i]);
            }
            return message;
        }

        /// <summary>
        /// Builds one new `CurrencyReward` per amount message, keeping array order. An empty
        /// `currencyAmounts` array yields an empty list.
        /// </summary>
        public static List<IReward> MakeCurrencyRewards(GameCurrencyAmountGroupMessage message)
        {
            List<IReward> currencyRewards = new List<IReward>();
            for (int i = 0; i < message.currencyAmounts.Length; i++)
            {
                GameCurrencyAmountMessage amountMessage = message.currencyAmounts[i];
                CurrencyReward reward = new CurrencyReward(amountMessage.currencyId, amountMessage.amount);
                currencyRewards.Add(reward);
            }
            return currencyRewards;
        }
    }
}
