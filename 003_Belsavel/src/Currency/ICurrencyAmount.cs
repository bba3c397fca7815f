using Belsavel.Core;

namespace Belsavel.Currency
{
    /// <summary>
    /// Actually holds a value of a given currency
    /// </summary>
    public interface ICurrencyAmount
    {
        /// <summary>
        /// Hook list used to update the amount given certain criteria when the
        /// amount Gain or Spend functions are called
        /// </summary>
        HookList<ICurrencyAmount, long> AmountHookList { get; }

        /// <summary>
        /// Hook called after the currency amount has been gained.
        /// </summary>
        IHook<ICurrencyAmount, long> GainHook { get; set; }

        /// <summary>
        /// The ID of the CurrencyAmount corresponds to the ID of the Currency
        /// </summary>
        int CurrencyId { get; }

        /// <summary>
        /// The amount of currency
        /// </summary>
        long Amount { get; }

        /// <summary>
        /// Spend and Gain report whether the change happened; CanSpend and CanGain check without
        /// changing anything.
        /// </summary>
        bool CanSpend(ICurrencyAmount spentAmount);

        bool Spend(ICurrencyAmount spentAmount);

        bool CanGain(ICurrencyAmount gainedAmount);

        /// <summary>
        /// After a gain the GainHook runs, and the amount hook list may alter the amount.
        /// </summary>
        bool Gain(ICurrencyAmount gainedAmount);
    }
}
