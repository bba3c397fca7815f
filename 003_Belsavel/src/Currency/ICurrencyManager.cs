using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Belsavel.Core;

namespace Belsavel.Currency
{
    /// <summary>
    /// General manager for managing differing currencies
    /// </summary>
    public interface ICurrencyManager
    {
        /// <summary>
        /// Delegate for when the currency manager's user currency changes. Is called
        /// when the amount of any currency changes.
        /// </summary>
        S8Event<HashSet<int>> OnUserCurrencyChanged { get; set; }

        /// <summary>
        /// Gets all currencies implemented in the system
        /// </summary>
        IEnumerable<ICurrency> GetAvailableCurrencies();

        /// <summary>
        /// Returns the implemented <see cref="ICurrency"/>
        /// </summary>
        ICurrency GetCurrency(int currencyId);

        /// <summary>
        /// Returns the userCurrency implemented in the system retrieved from the storage
        /// </summary>
        ICurrencyAmount GetUserCurrency(int currencyId);

        /// <summary>
        /// Returns all of the user currencies
        /// </summary>
        ReadOnlyCollection<ICurrencyAmount> GetUserCurrencyList();

        /// <summary>
        /// Checks if the cost will be affordable according to the amount of currency that the user
        /// has. This also checks for caps on the cost for the desired currency
        /// </summary>
        bool CheckIfUserCanAfford(ICurrencyCost cost, int currencyId);

        /// <summary>
        /// Checks if the must afford all of the costs and checks if the user can afford all currency costs for
        /// any required costs.
        /// </summary>
        bool CheckIfUserCanAffordAll(ICurrencyCost cost);

        /// <summary>
        /// Spends currency if able to afford the cost
        /// </summary>
        bool SpendCurrency(ICurrencyCost cost, int currencyId);

        /// <summary>
        /// Spends currency if able to afford the cost
        /// </summary>
        bool SpendAllCurrency(ICurrencyCost cost);

        /// <summary>
        /// Gains a reward of currency
        /// </summary>
        bool GainCurrency(ICurrencyReward currencyReward);

        /// <summary>
        /// Gains amount of currency
        /// </summary>
        bool GainCurrency(ICurrencyAmount currencyAmount);

        /// <summary>
        /// For the given currency and given user level get it's current exchange rate.
        /// </summary>
        /// <param name="currencyId">CurrencyId.</param>
        /// <param name="level">Level.</param>
        double GetFavorExchangeRateForCurrencyAtLevel(int currencyId, int level);
    }
}
