/*
 * Represents a price as an array of per-currency amounts plus a RequiresAll flag, built from a
 * GameCurrencyAmountGroupMessage, a single id and amount, or another cost. Copying, including
 * Clone, builds new GameCurrencyAmount objects from each source amount's id and current Amount, so
 * a copy shares no amount objects with its source. AddCost and MultiplyCost work on such a clone
 * and return it, leaving this cost unchanged.
 */
using Belsavel.Core;

namespace Belsavel.Currency
{
    public class GameCurrencyCost : ICurrencyCost, IConfigurable<GameCurrencyAmountGroupMessage>
    {
        public GameCurrencyCost()
        {
			// Configure(null) leaves an empty amount array and RequiresAll true, so the default
			// cost holds no amounts.
			Configure(null);
        }

		public GameCurrencyCost(GameCurrencyAmountGroupMessage data)
        {
            Configure(data);
        }

        public GameCurrencyCost(int currencyId, long amount, bool requireAll = true)
        {
            // create the message
			GameCurrencyAmountGroupMessage message = new GameCurrencyAmountGroupMessage(currencyId, amount, requireAll);
            Configure(message);
        }

        /// <summary>
        /// Each amount's Amount is read after its hooks, and that value becomes the raw stored
        /// value of the new amount.
        /// </summary>
        public GameCurrencyCost(ICurrencyCost originalCost)
        {
            CurrencyAmounts = new ICurrencyAmount[originalCost.CurrencyAmounts.Length];
            for (int i = 0; i < originalCost.CurrencyAmounts.Length; i++)
            {
                GameCurrencyAmount currencyAmount = new GameCurrencyAmount(
                                                        originalCost.CurrencyAmounts[i].CurrencyId, 
                                                        originalCost.CurrencyAmounts[i].Amount);
                CurrencyAmounts[i] = currencyAmount;
            }
            RequiresAll = originalCost.RequiresAll;
        }

        /// <summary>
        /// Null maps to NullCurrencyCost.Instance, so this method never returns a null cost.
        /// </summary>
        public static ICurrencyCost CreateGameCurrencyCost(GameCurrencyAmountGroupMessage message)
        {
            if (message == null)
            {
                return NullCurrencyCost.Instance;
            }
            return new GameCurrencyCost(message);
        }

        // Whether all currency amount requirements in this cost is necessary.
        public bool RequiresAll
        {
            get;
            private set;
        }

        public ICurrencyAmount[] CurrencyAmounts
        {
            get;
            private set;
        }

        public GameCurrencyCost Clone()
        {
            GameCurrencyCost cost = new GameCurrencyCost();
            cost.CurrencyAmounts = new ICurrencyAmount[CurrencyAmounts.Length];
            for (int i = 0; i < CurrencyAmounts.Length; i++)
            {
                GameCurrencyAmount currencyAmount = new GameCurrencyAmount(
                                                        CurrencyAmounts[i].CurrencyId, 
                                                        CurrencyAmounts[i].Amount);
                cost.CurrencyAmounts[i] = currencyAmount;
            }
            cost.RequiresAll = RequiresAll;

            return cost;
        }

        #region IConfigurable methods

        /// <summary>
        /// Configures the GameCurrencyCost to match the data from message.
        /// </summary>
        /// <param name="message">Message.</param>
        public void Configure(GameCurrencyAmountGroupMessage message)
        {
            if (message == null)
            {
                CurrencyAmounts = new ICurrencyAmount[0];
                RequiresAll = true;
                return;
            }

            // A non-null message must carry a non-null currencyAmounts array, since its Length is
            // read directly.
            CurrencyAmounts = new ICurrencyAmount[message.currencyAmounts.Length];
            for (int i = 0; i < message.currencyAmounts.Length; i++)
            {
                GameCurrencyAmount currencyAmount = new GameCurrencyAmount(message.currencyAmounts[i]);
                CurrencyAmounts[i] = currencyAmount;
            }
            RequiresAll = message.requireAll;
        }
        #endregion

        public ICurrencyCost AddCost(ICurrencyCost addedCost)
        {
            GameCurrencyCost cost = Clone();
            // Costs whose RequiresAll flags differ are not merged; the returned clone then ignores
            // addedCost entirely.
            if (cost.RequiresAll != addedCost.RequiresAll)
            {
                return cost;
            }

            var currencyAmounts = new System.Collections.Generic.List<ICurrencyAmount>(cost.CurrencyAmounts);
            for (int i = 0; i < addedCost.CurrencyAmounts.Length; i++)
            {
                bool added = false;
                for (int j = 0; j < currencyAmounts.Count; j++)
                {
                    // CanGain matches only the same currency id with a non-negative amount, so
                    // each added amount merges into the first entry of its currency; otherwise,
                    // including for negative amounts, the added object itself is appended. With a
                    // gain hook that passes the value through, {Cash 5} plus {Cash 3, Food 2}
                    // gives {Cash 8, Food 2}.
                    if (currencyAmounts[j].CanGain(addedCost.CurrencyAmounts[i]))
                    {
                        currencyAmounts[j].Gain(addedCost.CurrencyAmounts[i]);
                        added = true;
                        break;
                    }
                }
                if (!added)
                {
                    currencyAmounts.Add(addedCost.CurrencyAmounts[i]);
                }
            }
            cost.CurrencyAmounts = currencyAmounts.ToArray();
            return cost;
        }

        public ICurrencyCost MultiplyCost(long multiplyAmount)
        {
            GameCurrencyCost cost = Clone();
                        
            var currencyAmounts = new System.Collections.Generic.List<ICurrencyAmount>(cost.CurrencyAmounts);
            for (int i=0; i < currencyAmounts.Count; i++)
            {
                // Each entry is replaced by a new amount holding the product; for example {Cash 5,
                // Food 2} times 3 gives {Cash 15, Food 6}.
                currencyAmounts[i] = new GameCurrencyAmount(
                    currencyAmounts[i].CurrencyId,
                    currencyAmounts[i].Amount * multiplyAmount);
            }
            cost.CurrencyAmounts = currencyAmounts.ToArray();
            return cost;
        }
    }
}
