using Belsavel.Core;

namespace Belsavel.Currency
{
    /// <summary>
    /// Map of user user currency caps for a game
    /// </summary>
    public interface IUserGameCurrencyCapMap
    {
        /// <summary>
        /// Returns the cap for a specific currency Id
        /// </summary>
        long GetCurrencyCapAmount(int currencyId);

        /// <summary>
        /// Adds the the currency cap amount given a reward
        /// </summary>
        /// <returns>true if the currency could be added</returns>
        bool AddToCurrencyCapAmount(ICurrencyReward addReward);
    }
}
