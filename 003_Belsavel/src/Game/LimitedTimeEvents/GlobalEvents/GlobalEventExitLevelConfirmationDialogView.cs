/*
 * Shows the confirmation dialog that appears when the player tries to leave a level during a
 * global event. It reads every value it shows from a data source and forwards every button press
 * to a delegate. Configure must run before anything else because it sets both. Refresh then fills
 * the dialog in one of two layouts. The upsell layout shows the extra-moves cost, the player's
 * currency total and a buy button, and logs a page view. Otherwise only a keep-playing button is
 * shown. Opening the currency store and re-reading the currency total keep the shown balance
 * current after a purchase.
 */
namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    using Belsavel.Core;
    using Belsavel.Game;
    using Belsavel.Game.LimitedTimeEvents.GlobalEvents;
    using Belsavel.LimitedTimeEvents;
    using Belsavel.LimitedTimeEvents.GlobalEvents;
    using Belsavel.UI;
    using UnityEngine;
    using UnityEngine.UI;

    public class GlobalEventExitLevelConfirmationDialogView : MonoBehaviour, IConfigurable<GlobalEventExitLevelConfirmationDialogViewConfig>
    {
        [SerializeField] private FontController _amountCollectedText;
        [SerializeField] private Image _eventGoalImage;
        [SerializeField] private GameObject _buyMovesButton;
        [SerializeField] private GameObject _keepPlayingButton;
        [SerializeField] private GameObject _doNotShowAgainToggleContainer;
        [SerializeField] private Toggle _doNotShowAgainToggle;
        [SerializeField] private GameObject _currencyTotalContainer;
        [SerializeField] private FontController _boostCostText;
        [SerializeField] private FontController _favorAmount;

	    /// <summary>
	    /// Both stay null until Configure runs, so calling Refresh or a button handler before
	    /// Configure fails.
	    /// </summary>
	    private IGlobalEventExitLevelConfirmationDialogViewDataSource _dataSource;
	    private IGlobalEventExitLevelConfirmationDialogViewDelegate _delegate;

        public void Configure(GlobalEventExitLevelConfirmationDialogViewConfig config)
        {
            _dataSource = config.viewDataSource;
            _delegate = config.viewDelegate;

            // Called only after both fields are stored, because Refresh reads the data source
            // straight away.
            Refresh();
        }

        public void Refresh()
        {
            // No sprite load is requested when the name is null, so the image keeps whatever the
            // prefab had.
            if (_dataSource.EventGoalImageName != null)
            {
                _eventGoalImage.AsyncLoadSprite(_dataSource.EventGoalImageName, null, true, true);
            }

            _amountCollectedText.text = _dataSource.AmountCollected.ToString();

            // Whether the toggle row is visible depends on an app-wide constant, not on the data
            // source. The toggle's state below is still set while the row is hidden.
            _doNotShowAgainToggleContainer.SetActive(Belsavel.Core.GameContextModel<AppConstantsMessage, AppConstants>.Instance.GlobalEventExitConfirmationDoNotShowAgainButtonEnabled);
            _doNotShowAgainToggle.SetIsOn(_dataSource.ShouldNotShowExitConfirmationDialog);

            // Read once so the three visibility calls and the tracking branch all agree. If true,
            // the currency total and buy button are shown and keep-playing is hidden; if false, it
            // is the reverse.
            bool shouldShowUpsell = _dataSource.ShouldShowUpsell;

            // The cost text is written even when the upsell is off and its button is hidden.
            _boostCostText.text = _dataSource.ExtraMovesCost.ToString();

            _currencyTotalContainer.SetActive(shouldShowUpsell);
            _buyMovesButton.SetActive(shouldShowUpsell);
            _keepPlayingButton.SetActive(!shouldShowUpsell);

            if (shouldShowUpsell)
            {
                int itemId = Belsavel.Core.GameContextModel<AppConstantsMessage, AppConstants>.Instance.ExtraMovesItemId;

                // A page view is logged on every Refresh that shows the upsell, tagged with the
                // extra-moves item id.
                Belsavel.JalneLio.JalneLioIAPTracker.TrackPageView("GESecondConfirmationView", "OutOfMoves", null, itemId);

                UpdateFavorAmount();
            }
        }

        public void OnContinueGameButtonPressed()
        {
            // The delegate runs first; in the controller below it hides the dialog and invokes the
            // continue callback. Only after that is ShouldShowUpsell read again to decide whether
            // a buy click is logged.
            _delegate.HandleContinueGameButtonPressed();
            if(_dataSource.ShouldShowUpsell)
            {
                Belsavel.JalneLio.JalneLioIAPTracker.TrackAction("GESecondConfirmationView", "BuyClicked", false, "OutOfMoves", Belsavel.Core.GameContextModel<AppConstantsMessage, AppConstants>.Instance.ExtraMovesItemId);
            }
        }

        public void OnExitGameButtonPressed()
        {
            _delegate.HandleExitGameButtonPressed();
        }

        public void OnCancelButtonPressed()
        {
            _delegate.HandleCancelButtonPressed();
        }

        public void OnDoNotShowTogglePressed()
        {
            // Passes the toggle's current isOn value, so the delegate receives the state after the
            // press.
            _delegate.HandleDoNotShowTogglePressed(_doNotShowAgainToggle.isOn);
        }

        public void UpdateFavorAmount()
        {
            // Shows the balance of the SPECIAL currency type from the legacy currency manager,
            // converted to text.
            _favorAmount.text = Currency.LegacyCurrencyManagerFactory.GetCurrencyManager().CurrencyAmount(Currency.CurrencyType.SPECIAL).ToString();
        }

        public void ShowCurrencyStore()
        {
            // Opens the shop immediately. The purchase-success action calls UpdateFavorAmount so
            // the total on this dialog matches the new balance.
            CurrencyShopViewController.Present(new CurrencyShopViewController()
                                               {
                                                   dialogPrefabName = "GemStoreDialog",
                                                   normalItemViewPrefabName = "CurrencyItemView",
                                                   membershipItemViewPrefabName = "VIPCardNPView",
                                                   PostPurchaseSuccessAction = delegate()
                                                                               {
                                                                                   UpdateFavorAmount();
                                                                               }
                                               }, ViewPresentation.Immediate);

        }
    }
}
