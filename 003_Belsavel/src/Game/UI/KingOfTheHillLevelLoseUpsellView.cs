/*
 * Out-of-moves upsell shown when losing a King of the Hill level. Configure shows the extra-moves
 * cost and the premium currency balance and tracks a page view. The boost and give-up buttons call
 * the level completion controller through coroutines. The currency store can be opened from here,
 * and it refreshes the balance after a purchase.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Belsavel.Core;
using Belsavel.IAP;
using Belsavel.UI;
using Belsavel.Energy;
using Belsavel.JalneLio;
using Belsavel.Currency;
using Belsavel.Game.UI;

namespace Belsavel.Game.UI
{
    public class KingOfTheHillLevelLoseUpsellView : MonoBehaviour, ILevelLoseUpsellView, IConfigurable<LevelCompletionViewController>
    {
        [SerializeField] FontController _boostCostText;
        [SerializeField] FontController _favorAmount;

        LevelCompletionViewController _controller;

        public void Configure(LevelCompletionViewController inputController)
        {
            _controller = inputController;
            // The cost and the controller are both set here, so the button handlers below rely on
            // Configure having run.
            _boostCostText.text = _controller.GetExtraMovesCost().ToString();
            UpdateFavorAmount();

            var itemId = GameContextModel<AppConstantsMessage, AppConstants>.Instance.ExtraMovesItemId;
            JalneLioIAPTracker.TrackPageView("KOTHLoseUpsellView", "OutOfMoves", null, itemId);
        }
        
        public void BoostButtonPressed()
        {
            // Even with a zero delay, yielding WaitForSeconds resumes at least one frame later, so
            // AddMoves runs outside the button handler.
            StartCoroutine(AddMovesWithDelay (0.0f));

            var itemId = GameContextModel<AppConstantsMessage, AppConstants>.Instance.ExtraMovesItemId;
            // The buy click is tracked when the button is pressed, not after the moves are added.
            JalneLioIAPTracker.TrackAction("KOTHLoseUpsellView", "BuyClicked", false, "OutOfMoves", itemId);
        }

        private IEnumerator AddMovesWithDelay (float time)
        {
            yield return new WaitForSeconds(time);
            
            _controller.AddMoves();
        }
        
        public void GiveUpButtonPressed()
        {
            // Also deferred by at least one frame before LoseLevel is called.
            StartCoroutine(LoseLevelWithDelay (0.0f));
        }
        
        private IEnumerator LoseLevelWithDelay (float time)
        {
            yield return new WaitForSeconds(time);
            
            _controller.LoseLevel();
        }
        
        // Favor Store
        
        public void UpdateFavorAmount()
        {
            _favorAmount.text =
                LegacyCurrencyManagerFactory.GetCurrencyManager().CurrencyAmount(CurrencyType.Premium).ToString();
        }
        
        public void ShowCurrencyStore()
        {
            // The post-purchase action refreshes the balance label, so it stays current while this
            // view remains open.
            var controller = new CurrencyShopViewController()
            {
                dialogPrefabName = "GemStoreDialog",
                normalItemViewPrefabName = "CurrencyItemView",
                membershipItemViewPrefabName = "VIPCardNPView",
                PostPurchaseSuccessAction = () =>
                {
                    UpdateFavorAmount();                
                }
            };
            
            CurrencyShopViewController.Present(controller, ViewPresentation.Immediate);
        }
    }
}
