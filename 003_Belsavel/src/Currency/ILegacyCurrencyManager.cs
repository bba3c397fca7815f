using System;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents.UserData;

namespace Belsavel.Currency
{
    /// <summary>
    /// Manager for handling a users currency. Should the given game use another currency this interface would have to be
    /// extended to support it.
    /// </summary>
    public interface ILegacyCurrencyManager : IDisposable
    {
        /// <summary>
        /// Delegate for when the currency manager's user currency changes.
        /// </summary>
        S8Event<CurrencyType> OnUserCurrencyChanged { get; set; }

        /// <summary>
        /// Checks to see if the user can afford the cost in the given currency.
        /// </summary>
        bool CheckIfUserCanAfford(int cost, CurrencyType currencyType);

        /// <summary>
        /// Calculates the number of currency points the user is missing the given cost.
        /// Can return a negative value, which would mean the user is over the cap to spend 
        /// the given currency.
        /// </summary>
        int CurrencyMissing(int cost, CurrencyType currencyType);

        /// <summary>
        /// Spend some currency for a purchase of some kind.
        /// </summary>
        bool SpendCurrency(int cost, CurrencyType currencyType);

        /// <summary>
        /// Award some user currency.
        /// </summary>
        void AddCurrency(int value, CurrencyType currencyType);

        /// <summary>
        /// Gets current amount of the given currency.
        /// </summary>
        int CurrencyAmount(CurrencyType currencyType);

        /// <summary>
        /// Adds commas to a currency string. 1000 --> 1,000 
        /// </summary>
        string FormatCurrencyString(int amount);
    }
}
