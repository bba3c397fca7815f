using Belsavel.Core;

namespace Belsavel.Currency
{
    /// <summary>
    /// This will gain the currency amount only if it will add up
    /// to the cap when the entire amount is going to be added. 
    /// 
    /// Use cases include "100% or nothing" reward scenarios. If 
    /// you have rewards that shouldn't be acquired fractionally, 
    /// this is it.
    /// </summary>
    public class CurrencyCapFullGainHook : IHook<ICurrencyAmount, long>
    {
        public CurrencyCapFullGainHook() : base() {}

        /// <summary>
        /// All or nothing: returns baseValue when the whole amount fits under the cap, otherwise 0.
        /// Example: cap 100, balance 80, baseValue 20 gives 20, but baseValue 21 gives 0.
        /// </summary>
        public long GetValue(ICurrencyAmount target, long baseValue)
        {
            int currencyId = target.CurrencyId;
            IUserGameCurrencyCapMap capMap = UserGameCurrencyCapMapFactory.GetCapMap();
            long capTotal = capMap.GetCurrencyCapAmount(currencyId);
            // A cap of 0 means no cap is recorded for this currency, so the gain is not limited.
            if (capTotal == 0)
            {
                return baseValue;
            }

            ICurrencyAmount currency = CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(currencyId);
            long inventoryTotal = currency.Amount;
            long availableToGain = capTotal - inventoryTotal;
            
            return (availableToGain >= baseValue ? baseValue : 0);
        }
    }
}
