/*
 * Builds the boost shop page for one boost: its name, description, icon, the player's gem balance
 * and one row per active sale package. Configure reads the packages from BoostSaleManager in
 * ascending quantity order. For each package it decides whether a sale price is shown and what
 * counts as the original cost, then instantiates a row prefab under the row holder and configures
 * it when loading finishes. The gem label is refreshed on each currency change through a
 * subscription made in Start and removed in OnDestroy. Opening the page is tracked under a name
 * that tells whether any timed sale is running.
 */
using Belsavel.JalneLio;
using Belsavel.Currency;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Items;

using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.UI {
    public class BoosterShopView : MonoBehaviour, IBoostPurchaseView, IConfigurable<BoostViewConfig> {

        [SerializeField]
        private FontController _boostName;

        [SerializeField]
        private FontController _boostDescription;

        [SerializeField]
        private Image _boostImage;

        [SerializeField]
        private GameObject _rowHolder;
        
        [SerializeField]
        private FontController _currencyLabel;

        [SerializeField]
        private GameObject _currencyButtonObject;
        

        private BoostViewConfig _config;
        private BoostsViewController _controller;

        #region IBoostPurchaseView implementation

        void IBoostPurchaseView.StartUpdateCoroutine() {
            
        }

        void IBoostPurchaseView.UpdateForRotation() {
            
        }

        int IBoostPurchaseView.GetIndex() {
            return _config.index;
        }

        #endregion

        private void Start()
        {
            LegacyCurrencyManagerFactory.GetCurrencyManager().OnUserCurrencyChanged += OnCurrencyChanged;
        }

        public void Configure(BoostViewConfig config) {
            _controller  = config.controller;
            _config      = config;
            _boostName.text = _config.boost.AppItem.Item.Name;
            _boostDescription.text = _config.boost.AppItem.Description;

            _boostImage.AsyncLoadSprite(_config.boost.BoostIconName());

            _currencyLabel.text = GetCurrentCurrency().ToString();

            // The button that opens the gem store is shown only while the controller reports being
            // in game.
            _currencyButtonObject.SetActive(_controller.IsInGame);
            
            
            // get number of sales for buff available
            var packages = BoostSaleManager.Instance.SalePackagesForBoostId(config.boost.AppItem.Item.ItemId);
            // This check calls TimeLeftForLimitedTimeSale for each package. That call can restart
            // an expired timer and queue a trigger event, so opening the page can start a sale.
            bool anyLimitedTimeSaleAvailable = BoostSaleManager.Instance.AnyLimitedTimeSaleAvailable(config.boost.AppItem.Item.ItemId, _controller.levelId, _controller.IsInGame);

            // for each quantity show whether the regular deal is active, or if the ideal deal is active, or none
            for (int i=0; i<packages.Count; i++)
            {
                BoostSalePackage package = packages[i];

                long timeLeftForDiscount = BoostSaleManager.Instance.TimeLeftForLimitedTimeSale(package, _controller.levelId, _controller.IsInGame);
                 var normalCost = _config.boost.AppItem.FavorCost * package.Quantity;
                // A sale is shown when this package has time left, or when no timed sale runs for
                // the boost and the package has no sale length. In both cases the sale price must
                // also be below the normal cost. Example: a FavorCost of 10 and a Quantity of 5
                // give a normal cost of 50. With a SalePrice of 40 and time left, the sale shows;
                // with a SalePrice of 50, it does not.
                bool shouldShowSale = ( timeLeftForDiscount > 0 || (!anyLimitedTimeSaleAvailable && package.SaleLength == 0))
                  && package.SalePrice < normalCost;

                // if there is an LTD for the buff, PP sale is the actual cost
                bool limitedTimeSale = anyLimitedTimeSaleAvailable && package.SaleLength == 0;

                // configure views
                var boosterItemConfig = new BoosterItemViewConfig()
                {
                    controller           = _config.controller,
                    boost                = _config.boost,
                    package              = package,
                    timeLeftForDiscount  = timeLeftForDiscount,
                    shouldShowSale       = shouldShowSale,
                    originalCost         = limitedTimeSale ? package.SalePrice : normalCost,
                    saleCost             = package.SalePrice,
                    saleString           = package.SaleString,
                    quantity             = package.Quantity
                };


                // boosterItemConfig is declared inside the loop, so each asynchronous callback
                // captures its own package's config rather than the last one.
                PrefabLoader.InstantiateOnObject(_rowHolder, "BoosterShopItemView", (obj) => {
                    var itemView = obj.GetComponent<BoosterShopItemView>();
                    itemView.Configure(boosterItemConfig);
                    
                });

            }
            // track open
            var pageName = anyLimitedTimeSaleAvailable ? "OpenMarketplaceLTDeal" : "OpenMarketplaceNoDeal";
            JalneLioIAPTracker.TrackPageView(pageName, "BoosterMarketplace", "Click", _config.boost.AppItem.Item.ItemId);
        }

        private void OnDestroy()
        {
            LegacyCurrencyManagerFactory.GetCurrencyManager().OnUserCurrencyChanged -= OnCurrencyChanged;
        }

        /// <summary>
        /// The changed currency type is ignored; the gem balance is read again on every change.
        /// </summary>
        private void OnCurrencyChanged(CurrencyType type) 
        {
            _currencyLabel.text = GetCurrentCurrency().ToString();
        }

        public void OpenCurrencyStore()
        {
            _controller.ShowCurrencyStore();
        }
        
        private int GetCurrentCurrency()
        {
            return LegacyCurrencyManagerFactory.GetCurrencyManager().CurrencyAmount(CurrencyType.Gems);
        }

    }
}
