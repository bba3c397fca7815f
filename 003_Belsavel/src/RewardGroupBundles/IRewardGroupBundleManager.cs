using System;
using Belsavel.Core;
using Belsavel.CurrencyShop;

namespace Belsavel.RewardGroupBundles
{
    /// <summary>
    /// Offers the reward group bundles for sale in the currency shop.
    /// </summary>
    public interface IRewardGroupBundleManager : ICurrencyShopItemProvider, IGameContextModel, IDisposable
    {
    }
}
