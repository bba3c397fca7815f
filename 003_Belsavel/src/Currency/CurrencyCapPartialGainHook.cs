using System;

using Belsavel.Core;

namespace Belsavel.Currency
{
    /// <summary>
    /// This will gain the currency amount, but only if it will not exceed the cap. If the
    /// cap is reached, the amount that is gained will be lowered so as not to
    /// exceed the cap.
    /// </summary>
    public class CurrencyCapPartialGainHook : IHook<ICurrencyAmount, long>
    {
        public CurrencyCapPartialGainHook() {}

        /// <summary>
        /// Clamps the gain to the room left under the cap. Example: cap 100, balance 80, baseValue
        /// 50 gives 20; a balance of 120 gives 0.
        /// </summary>
        public long GetValue(ICurrencyAmount target, long baseValue)
        {
            int currencyId = target.CurrencyId;
            IUserGameCurrencyCapMap capMap = UserGameCurrencyCapMapFactory.GetCapMap();
            long capTotal = capMap.GetCurrencyCapAmount(currencyId);
            if (capTotal == 0)
            {
                return baseValue;
            }

            ICurrencyAmount currency = CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(currencyId);
            long inventoryTotal = currency.Amount;
            // Max with 0 keeps a balance already over the cap from producing a negative gain.
            long availableToGain = Math.Max(capTotal - inventoryTotal, 0);
            return Math.Min(availableToGain, baseValue);
        }
    }
}
