/*
 * Shows one purchasable package row in the boost shop and switches between a sale layout and a
 * normal-price layout. Configure writes the costs, quantity and icon and picks which button to
 * show. Start then begins the sale countdown when a timed sale applies. When that countdown ends,
 * SaleComplete clears the sale in the stored config and reruns Configure, which turns the row into
 * the normal layout. The purchase button passes the boost and package to the controller held in
 * the config.
 */
using Belsavel.JalneLio;
using Belsavel.Currency;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Debug;
using Belsavel.Items;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.UI {
    public class BoosterShopItemView : MonoBehaviour {
        [SerializeField]
        private FontController _boostAmount;
        
        [SerializeField]
        private GameObject _saleButton;
        
        [SerializeField]
        private FontController _percentageSavingsText;
        
        [SerializeField]
        private FontController _boostCostSale;
        
        [SerializeField]
        private FontController _boostCostSaleOriginalCost;
        
        [SerializeField]
        private GameObject _normalButton;
        
        [SerializeField]
        private FontController _boostCostNormal;

        [SerializeField]
        private Image _boostIcon;

        [SerializeField]
        private FontController _saleTimerText;
        
        [SerializeField]
        private GameObject _saleTimer;


        private BoosterItemViewConfig _config;
        private IBoost _boost;


        /// <summary>
        /// Start reads _config, so Configure must have run before this object's Start.
        /// </summary>
        private void Start()
        {
            // A sale can be shown with no time left. For example, a package with no sale length
            // while no timed sale runs keeps its sale price, but the timer stays hidden.
            if(_config.shouldShowSale && _config.timeLeftForDiscount != 0)
            {
                // start countdown
                _saleTimer.SetActive(true);
                var countdown = _saleTimerText.GetComponent<CountdownLabel>();
                // No per-tick callback is passed; only completion matters here.
                countdown.SetupCountdown(_config.timeLeftForDiscount, TimeUtils.FormatDayOrHMSString, null, SaleComplete);
            }
            else
            {
                _saleTimer.SetActive(false);
            }
        }

        public void Configure(BoosterItemViewConfig config) {
            _config = config;
            _boost = config.boost;
            
            // setup original cost
            _boostCostNormal.text = _config.originalCost.ToString();
            // Both costs are always written. Which one the player sees depends on the button
            // activated below, and the sale button also shows the original cost.
            _boostCostSale.text = _config.saleCost.ToString();
            _boostCostSaleOriginalCost.text = _config.originalCost.ToString();
            
            // setup amount granted
            _boostAmount.text = _config.quantity.ToString();

            // setup image
            _boostIcon.AsyncLoadSprite(_boost.BoostIconName());

            // show the buttons based on whether there's a sale or not
            if (_config.shouldShowSale)
            {
                _saleButton.SetActive(true);
                _normalButton.SetActive(false);

                // setup the sale % shown
                _percentageSavingsText.text = _config.saleString;
            }
            else
            {
                _saleButton.SetActive(false);
                _normalButton.SetActive(true);

                // Hiding the timer here matters when SaleComplete reruns Configure after Start has
                // already shown the timer.
                _saleTimer.SetActive(false);
            }
        }

        /// <summary>
        /// Called by the countdown when it runs out. Clearing both fields makes the rerun of
        /// Configure pick the normal layout.
        /// </summary>
        private void SaleComplete()
        {
            _config.timeLeftForDiscount = 0;
            _config.shouldShowSale = false;
            Configure(_config);
        }

        public void PurchaseButtonPressed() {
            _config.controller.PurchaseBoost(_boost, _config.package);
        }

    }
}
