using Belsavel.Core;

namespace Belsavel.Currency
{
    /// <summary>
    /// ICurrencyAmount gain hook factory. It disburses default gain hooks
    /// based on the currency being constructed.
    /// </summary>
    public static class DefaultCurrencyAmountGainHookFactory
    {
        private static IDefaultCurrencyAmountGainHookFactory _gainHookFactory;

        /// <summary>
        /// Get the default ICurrencyAmount Gain hook using the currencyId.
        /// </summary>
        /// <param name='currencyId'>
        /// Currency identifier.
        /// </param>
        public static IHook<ICurrencyAmount, long> GetDefaultGainHook(int currencyId)
        {
            // Until SetDefaultGainHookFactory supplies a factory, every currency id gets a new
            // NullHook rather than a null reference, so callers never need a null check.
            if (_gainHookFactory == null)
            {
                return new NullHook<ICurrencyAmount, long>();
            }
            return _gainHookFactory.GetDefaultGainHook(currencyId);
        }

        /// <summary>
        /// Sets the default ICurrencyAmount gain hook factory for the game.
        /// </summary>
        /// <param name='gainHookFactory'>
        /// Gain hook factory.
        /// </param>
        public static void SetDefaultGainHookFactory(IDefaultCurrencyAmountGainHookFactory gainHookFactory)
        {
            // Passing null brings back the NullHook fallback for every later lookup.
            _gainHookFactory = gainHookFactory;
        }
    }
}
