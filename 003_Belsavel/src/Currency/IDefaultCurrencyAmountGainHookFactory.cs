/*
 * Returns the default gain hook for a given currency id.
 */
using Belsavel.Core;

namespace Belsavel.Currency
{
    public interface IDefaultCurrencyAmountGainHookFactory
    {
        IHook<ICurrencyAmount, long> GetDefaultGainHook(int currencyId);
    }
}
