using Belsavel.Currency;
using Belsavel.Rewards;

namespace Belsavel.Payouts
{
    public static partial class PayoutMediaHelper
    {
        /// <summary>
        /// The thumbnail of the first currency the group pays; empty when it pays no known currency.
        /// </summary>
        public static string GetRewardDisplayImage(RewardGroup rewardGroup)
        {
            if (rewardGroup == null || rewardGroup.CurrencyReward.CurrencyAmounts == null)
            {
                return string.Empty;
            }
            // Amounts are tried in order, so the first amount whose currency has a thumbnail wins.
            // A matching currency with an empty thumbnail is passed over.
            foreach (ICurrencyAmount amount in rewardGroup.CurrencyReward.CurrencyAmounts)
            {
                foreach (ICurrency currency in CurrencyManagerFactory.GetCurrencyManager().GetAvailableCurrencies())
                {
                    if (currency.CurrencyId == amount.CurrencyId && !string.IsNullOrEmpty(currency.Thumbnail))
                    {
                        return currency.Thumbnail;
                    }
                }
            }
            return string.Empty;
        }
    }
}
