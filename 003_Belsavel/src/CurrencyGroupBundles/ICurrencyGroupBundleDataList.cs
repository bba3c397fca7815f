/*
 * Looks up bundle data by store product id and gives the largest display bonus amount.
 */
using Belsavel.Core;

namespace Belsavel.CurrencyGroupBundles
{
    public interface ICurrencyGroupBundleDataList
    {
        CurrencyGroupBundleData GetDataForProductId(string productId);
        int GetMaxDisplayBonusAmount();
    }
}
