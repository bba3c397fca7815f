using System.Collections.Generic;

namespace Belsavel.Currency
{
    /// <summary>
    /// This class adds convenience methods for manipulating the 
    /// GameCurrencyAmountGroupMessage class.
    /// </summary>
    public static class GameCurrencyAmountGroupExtensions
    {
        /// <summary>
        /// This will initialize the specified GameCurrencyAmountGroupMessage from the
        /// specified ICurrencyCost object.
        /// </summary>
        /// <param name="message">Specified GameCurrencyAmountGroupMessage.</param>
        /// <param name="cost">Specified ICurrencyCost.</param>
        public static void InitializeFromICurrencyCost(this GameCurrencyAmountGroupMessage message, ICurrencyCost cost)
        {
            // A null cost leaves the message untouched, including any requireAll and amounts it
            // already holds.
            if (cost == null)
            {
                return;
            }
            message.requireAll = cost.RequiresAll;
            InitializeFromCurrencyAmounts(message, cost.CurrencyAmounts);
        }

        /// <summary>
        /// This will initialize the specified GameCurrencyAmountGroupMessage from the
        /// specified ICurrencyReward object.
        /// </summary>
        /// <param name="message">Specified GameCurrencyAmountGroupMessage.</param>
        /// <param name="currencyReward">Specified ICurrencyReward.</param>
        public static void InitializeFromICurrencyReward(this GameCurrencyAmountGroupMessage message, ICurrencyReward currencyReward)
        {
            if (currencyReward == null)
            {
                return;
            }
            // requireAll is not set from a reward and keeps its existing value.
            InitializeFromCurrencyAmounts(message, currencyReward.CurrencyAmounts);
        }

        /// <summary>
        /// This will initialize the specified GameCurrencyAmountGroupMessage from the
        /// specified ICurrencyAmount array.
        /// </summary>
        /// <param name="message">Specified GameCurrencyAmountGroupMessage.</param>
        /// <param name="amounts">Specified ICurrencyAmount array.</param>
        private static void InitializeFromCurrencyAmounts(GameCurrencyAmountGroupMessage message, ICurrencyAmount[] amounts)
        {
            // Replaces any existing amounts. Each entry copies the id and Amount, which for a
            // GameCurrencyAmount is the value after its amount hooks.
            message.currencyAmounts = new GameCurrencyAmountMessage[amounts.Length];
            for (int i = 0; i < amounts.Length; i++)
            {
                ICurrencyAmount amount = amounts[i];
                GameCurrencyAmountMessage currencyAmount = new GameCurrencyAmountMessage();
                currencyAmount.currencyId = amount.CurrencyId;
                currencyAmount.amount = amount.Amount;
                message.currencyAmounts[i] = currencyAmount;
            }
        }

        /// <summary>
        /// This will indicate whether the specified GameCurrencyAmountGroupMessage
        /// contains the specified currency id.
        /// </summary>
        /// <returns>Whether the currency id is found in the message.</returns>
        /// <param name="message">Specified GameCurrencyAmountGroupMessage.</param>
        /// <param name="currencyId">Specified currency id.</param>
        public static bool ContainsCurrencyId(this GameCurrencyAmountGroupMessage message, int currencyId)
        {
            // currencyAmounts must be non-null; the initializers above always set it.
            for (int i = 0; i < message.currencyAmounts.Length; i++)
            {
                GameCurrencyAmountMessage amount = message.currencyAmounts[i];
                if (amount.currencyId == currencyId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This will return a message containing the client's view of the user's
        /// currency amounts.
        /// </summary>
        /// <returns>Pending object.</returns>
        public static GameCurrencyAmountGroupMessage GetClientCurrencyAmountGroupMessage()
        {
            // Amounts are copied as values, so later balance changes do not alter the returned
            // message.
            IList<ICurrencyAmount> amounts = Belsavel.Currency.CurrencyManagerFactory.GetCurrencyManager().GetUserCurrencyList();

            GameCurrencyAmountGroupMessage message = new GameCurrencyAmountGroupMessage();
            GameCurrencyAmountMessage[] amountMessages = new GameCurrencyAmountMessage[amounts.Count];
            for (int i = 0; i < amounts.Count; i++)
            {
                amountMessages[i] = new GameCurrencyAmountMessage(amounts[i].CurrencyId, amounts[i].Amount);
            }
            // requireAll is left at the message's default.
            message.currencyAmounts = amountMessages;
            return message;
        }
    }
}
