namespace Belsavel.Currency
{
    /// <summary>
    /// Interface for any object that has a currency or currencies as a cost
    /// </summary>
    public interface ICurrencyCost
    {
        /// <summary>
        /// Determines whether the user must have all currencies for the cost
        /// or only one. True if all required, false if one must be a acceptable
        /// </summary>
        bool RequiresAll { get; }

        /// <summary>
        /// All currency amounts for this cost.
        /// </summary>
        ICurrencyAmount[] CurrencyAmounts { get; }

        /// <summary>
        /// Returns a new cost object containing the cost of both costs.
        /// </summary>
        ICurrencyCost AddCost(ICurrencyCost cost);

        /// <summary>
        /// Returns a cost equal to this one multiplied by the given factor.
        /// </summary>
        ICurrencyCost MultiplyCost(long multiplyAmount);
    }
}
