namespace Belsavel.Currency
{
    /// <summary>
    /// Cap for a given currency amount
    /// </summary>
    public interface ICurrencyCap
    {
        /// <summary>
        /// The ID of the Currency.
        /// </summary>
        int CurrencyId { get; }

        /// <summary>
        /// Returns the current cap for the currency.
        /// </summary>
        long GetCapAmount();

        /// <summary>
        /// Determines whether this instance can add to cap amount the specified addAmount.
        /// </summary>
        bool CanAddToCapAmount(ICurrencyAmount addAmount);

        /// <summary>
        /// Adds to the current capped amount for the currency.
        /// </summary>
        /// <param name="addAmount">Amount.</param>
        bool AddToCapAmount(ICurrencyAmount addAmount);
    }
}
