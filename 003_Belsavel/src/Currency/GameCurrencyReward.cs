/*
 * Represents a set of per-currency amounts given to the user, built from a group message, a single
 * amount message, an id and amount, or a list of amounts. It keeps no RequiresAll flag, so that
 * value from any source message or cost is dropped. Copies made from lists, including Clone, build
 * new GameCurrencyAmount objects from each id and current Amount.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Currency
{
    public class GameCurrencyReward : ICurrencyReward, IConfigurable<GameCurrencyAmountGroupMessage>
    {
        public GameCurrencyReward(GameCurrencyAmountGroupMessage message)
        {
            Configure(message);
        }

        public GameCurrencyReward(GameCurrencyAmountMessage message)
        {
            GameCurrencyAmountGroupMessage data = new GameCurrencyAmountGroupMessage();
            data.currencyAmounts = new GameCurrencyAmountMessage[1];
            data.currencyAmounts[0] = message;
            // requireAll is set only for the group message's sake; Configure does not read it.
            data.requireAll = true;
            Configure(data);
        }

        private GameCurrencyReward() {}

        public GameCurrencyReward(int currencyId, long amount)
        {
            var data = new GameCurrencyAmountGroupMessage(currencyId, amount, true);
            Configure(data);
        }

        public GameCurrencyReward(IList<ICurrencyAmount> currencyAmounts)
        {
            CurrencyAmounts = new ICurrencyAmount[currencyAmounts.Count];
            for (int i = 0; i < currencyAmounts.Count; i++)
            {
                // Amount is read through each source's hooks, and the copy stores that value as
                // its raw amount.
                GameCurrencyAmount currencyAmount = new GameCurrencyAmount(
                                                        currencyAmounts[i].CurrencyId, 
                                                        currencyAmounts[i].Amount);
                CurrencyAmounts[i] = currencyAmount;
            }
        }

        /// <summary>
        /// Use this rather than the message constructor when the message may be null; null maps to
        /// NullCurrencyReward.Instance, whereas Configure reads message.currencyAmounts directly.
        /// </summary>
        public static ICurrencyReward CreateGameCurrencyReward(GameCurrencyAmountGroupMessage message)
        {
            if (message == null)
            {
                return NullCurrencyReward.Instance;
            }
            return new GameCurrencyReward(message);
        }

        public static ICurrencyReward CreateGameCurrencyReward(ICurrencyCost currencyCost)
        {
            return new GameCurrencyReward(currencyCost.CurrencyAmounts);
        }

        public ICurrencyAmount[] CurrencyAmounts
        {
            get;
            private set;
        }

        public GameCurrencyReward Clone()
        {
            return new GameCurrencyReward(CurrencyAmounts);
        }

        #region IConfigurable methods

        /// <summary>
        /// Configures the GameCurrencyReward to match the data from message.
        /// </summary>
        /// <param name="message">Message.</param>
        public void Configure(GameCurrencyAmountGroupMessage message)
        {
            CurrencyAmounts = new ICurrencyAmount[message.currencyAmounts.Length];
            for (int i = 0; i < message.currencyAmounts.Length; i++)
            {
                GameCurrencyAmount currencyAmount = new GameCurrencyAmount(message.currencyAmounts[i]);
                CurrencyAmounts[i] = currencyAmount;
            }
        }
        #endregion


        public ICurrencyReward AddReward(ICurrencyReward reward)
        {
            GameCurrencyReward newReward = Clone();
            // Merging is done by the CombineAmountList extension on the clone's amounts, so this
            // reward is left as it was.
            newReward.CurrencyAmounts = newReward.CurrencyAmounts.CombineAmountList(reward.CurrencyAmounts);
            return newReward;
        }
    }
}
