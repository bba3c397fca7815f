/*
 * Feeds reward-group bundles into the currency shop. It owns a RewardGroupBundleList registered
 * under the "RewardGroupBundleList" key and joins it with the store product list on request.
 * InitGameContextModel must run before GetCurrencyShopItems, because the request callback reads
 * _bundleList. Dispose releases the list and clears the field.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.CurrencyShop;
using Belsavel.Currency;
using Belsavel.Shop;
using Belsavel.S8Linq;

namespace Belsavel.RewardGroupBundles
{
    public class RewardGroupBundleManager : IDisposable, IGameContextModel, ICurrencyShopItemProvider, IRewardGroupBundleManager
    {
        private RewardGroupBundleList _bundleList;
        private StoreProductManager _storeProductManager;

        public RewardGroupBundleManager(StoreProductManager storeProductManager)
        {
            _storeProductManager = storeProductManager;
        }

        public void GetCurrencyShopItems(int currencyId, CurrencyShopItemRequestSuccess successCallback, CurrencyShopItemRequestError errorCallback)
        {
            // A store product becomes a shop item only if it is flagged as a reward-group bundle
            // and also has an entry in the bundle list.
            _storeProductManager.RequestStoreProductList((productList) =>
                {
                    List<RewardGroupBundleShopItem> items =
                        productList.GetWhereEnumerable(storeProduct => storeProduct.IsRewardGroupBundle && _bundleList.HasRewardGroupBundle(storeProduct.ProductId)).
                                    Select(storeProduct =>
                                           {
                                                IRewardGroupBundle rewardGroupBundle = _bundleList.LoadByStoreProductId(storeProduct.ProductId);
                                                return new RewardGroupBundleShopItem(rewardGroupBundle, storeProduct);
                                            });
                    // Items are sorted ascending by DisplayPriority, which
                    // RewardGroupBundleShopItem takes from the product's numeric price, so cheaper
                    // bundles come first.
                    items.Sort((first, second) => first.DisplayPriority.CompareTo(second.DisplayPriority));

                    List<ICurrencyShopItem> finalItems = items.Cast<RewardGroupBundleShopItem, ICurrencyShopItem>();
                    successCallback(finalItems);
                },
                () => errorCallback("Invalid IAP request sent to the server."), false);
        }

        public void InitGameContextModel(IGameContextController gcController)
        {
            _bundleList = new RewardGroupBundleList();
            _bundleList.InitGameContextModel(gcController, "RewardGroupBundleList", Belsavel.Core.GameContext.CacheDataType.SDV, true);
        }

        public void Dispose()
        {
            // The null check lets Dispose run more than once, or before InitGameContextModel,
            // without throwing.
            if (_bundleList != null)
            {
                _bundleList.Dispose();
                _bundleList = null;
            }
        }
        
    }
}
