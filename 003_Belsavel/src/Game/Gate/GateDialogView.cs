/*
 * Shows a countdown dialog for one gate, identified by a source id, and lets the player pass it
 * early with favor currency or bring in friends through Facebook. GateDialogViewController is
 * pushed onto the view presentation queue, creates the dialog prefab and configures GateDialogView
 * with itself. From then on the view calls back into the controller for every gate query and
 * action. While the dialog is open, a coroutine polls the controller every half second, refreshing
 * the timer text and trying a free pass until one succeeds. A successful pass by either route
 * presents the gate-complete dialog, and when that dialog is destroyed this one is hidden through
 * a static event subscription.
 */
using System;
using System.Collections;
using Belsavel.Core;
using Belsavel.Gate;
using Belsavel.Game.UI;
using Belsavel.Game.JalneLio;
using Belsavel.UI;
using Belsavel.JalneLio;
using Belsavel.Social;
using Belsavel.Currency;
using UnityEngine;
using System.Collections.Generic;

namespace Belsavel.Game.Gate
{
    /// <summary>
    /// Unity component on the gate dialog prefab; apart from its timer bookkeeping it defers every
    /// gate query and action to the controller passed to Configure.
    /// </summary>
    public class GateDialogView : MonoBehaviour, IConfigurable<GateDialogViewController>
    {
        private const string kViewName   = "HungryViralGateDialogView";
        private const string kViewDetail = "ViralGate";

        [SerializeField] private FontController _favorAmountText;
        [SerializeField] private FontController _timerText;
        /// <summary>
        /// Fixed set of picture slots, which UpdateProfilePictures fills in order from the accepted
        /// friends list.
        /// </summary>
        [SerializeField] private List<GateDialogPictureView> friendsProfileItemsList;
        [SerializeField] private FontController _unlockGemText;

        private GateDialogViewController _controller;
        private CoroutineHelper _timerRoutine = null;
        /// <summary>
        /// Last countdown value written to the timer text; zero means nothing has been written yet,
        /// so the next update always writes.
        /// </summary>
        private int _lastTimerSeconds = 0;
        /// <summary>
        /// Set when a pass succeeds, either in the polling coroutine or from the gem button; it is
        /// the loop condition of UpdateTimer.
        /// </summary>
        private bool _canPassGate = false;

        /// <summary>
        /// Stops the polling coroutine so it no longer queries the controller once this view is
        /// gone.
        /// </summary>
        private void OnDestroy()
        {
            if (_timerRoutine != null)
            {
                _timerRoutine.Stop();
                _timerRoutine = null;
            }
        }

        /// <summary>
        /// Hides the dialog and stops polling, so no further free-pass attempts run while it
        /// closes.
        /// </summary>
        public void Hide ()
        {
            var dialog = gameObject.GetComponent<Dialog> ();
            dialog.Hide ();
            if (_timerRoutine != null)
            {
                _timerRoutine.Stop();
            }
        }

        /// <summary>
        /// Must run before any other member, since every method reads _controller. Starts the
        /// polling coroutine, fills in the timer, the gem cost and the favor balance, and records
        /// the funnel start for analytics.
        /// </summary>
        public void Configure(GateDialogViewController inputController)
        {
            _controller = inputController;
            _canPassGate = false;


            _timerRoutine = CoroutineHelper.StartCoroutine(UpdateTimer());
            
            // Also writes the countdown here, independent of when the coroutine's first step runs.
            UpdateTimerText();

            UpdateGemButtonAmount();
            UpdateFavorAmount();

            var log = new JalneLioIAPTrackData
            {
                ViewName = kViewName,
                Action = "Viewed",
                ItemId = _controller.CurrentSourceId(),
                IsFunnelStart = true
            };
            log.Send();

            // The social funnel channel depends on the current connection: a connected player is
            // tracked as an authorization view, anyone else as a friend request view.
            if (FacebookManager.Instance.IsConnected())
            {
                AppJalneLioSocialTracker.TrackSocialFunnelStartChannel(
                    "Authorization", "NotIncentivized", kViewName, kViewDetail, "View");
            }
            else
            {
                AppJalneLioSocialTracker.TrackSocialFunnelStartChannel(
                    "Request", "Ask", kViewName, kViewDetail, "View");
            }
        }

        /// <summary>
        /// Shows one picture per accepted friend, in order, and hides the remaining slots; friends
        /// beyond the slot count are not shown. For example, with 5 slots and 3 friends, slots 0 to
        /// 2 show those friends and slots 3 and 4 are hidden.
        /// </summary>
        public void UpdateProfilePictures()
        {
            List<string> profilesToShow = _controller.GetAcceptedFriends();
            for (int i = 0; i < friendsProfileItemsList.Count; ++i)
            {
                GateDialogPictureView profileItem = friendsProfileItemsList[i];
                if (i < profilesToShow.Count)
                {
                    profileItem.SetVisible(true);
                    profileItem.SetupWithThirdPartyId(profilesToShow[i]);
                }
                else
                {
                    profileItem.SetVisible(false);
                }
            }
        }


        /// <summary>
        /// Every 0.5 seconds, refreshes the countdown and tries a pass with the default options.
        /// The loop ends after the first attempt that succeeds, and by then PassGate has already
        /// presented the completion dialog.
        /// </summary>
        private IEnumerator UpdateTimer()
        {
            while (!_canPassGate)
            {
                UpdateTimerText();
                _canPassGate = _controller.PassGate(false);
                yield return new WaitForSeconds(0.5f);
            }
        }

        /// <summary>
        /// Formats the remaining seconds as hours, minutes and seconds through a localized pattern.
        /// Hours come from TotalHours, so they are not capped at 23: 3725 seconds gives 1, 2 and 5,
        /// and 90000 seconds gives 25, 0 and 0.
        /// </summary>
        private void UpdateTimerText()
        {
            int seconds = _controller.GateTimeToMature();
            // only update the text if different since we've got to convert the timespan to string.
            if (seconds < _lastTimerSeconds || _lastTimerSeconds == 0)
            {
                _lastTimerSeconds = seconds;

                TimeSpan ts = TimeSpan.FromSeconds(seconds);
                string timerString = string.Format(AppStrings.Instance.StringForKey("VIRAL_GATE:UNLOCK_COUNTDOWN"), (int)ts.TotalHours, ts.Minutes, ts.Seconds);
                // The timer label is optional; the countdown is still tracked when it is missing.
                if(_timerText != null)
                {
                    _timerText.text = timerString;
                }
            }
        }

        /// <summary>
        /// A connected player goes straight to the invite list. Otherwise the login attempt is
        /// tracked and the controller starts a login, whose success callback comes back to
        /// FacebookLoginSuccess below.
        /// </summary>
        public void FacebookButtonPressed()
        {
            if (FacebookManager.Instance.IsConnected())
            {
                ShowInviteFriendsList();
            }
            else
            {
                AppJalneLioSocialTracker.TrySocialLogin(kViewName, kViewDetail);
                _controller.FacebookLogin();
            }
        }

        /// <summary>
        /// Called by the controller after a Facebook login completes, continuing the flow that the
        /// button started.
        /// </summary>
        public void FacebookLoginSuccess()
        {
            ShowInviteFriendsList();
        }

        private void ShowInviteFriendsList()
        {
            SocialDialogHelper.ShowDialogWithType(SocialDialogType.Invite, ViewPresentation.Immediate);
        }

        /// <summary>
        /// Shows on the gem button the favor cost of passing the gate, writing the label only when
        /// the text differs.
        /// </summary>
        private void UpdateGemButtonAmount()
        {
            int favorCost = _controller.GateGemCost();
            if (favorCost.ToString() != _unlockGemText.text)
            {
                _unlockGemText.text = favorCost.ToString();
            }

        }

        /// <summary>
        /// The cost is read before the pass attempt, so the log records the price shown when the
        /// button was pressed. A failed attempt opens the currency store and logs the failure with
        /// the source id. A success sets _canPassGate, which ends the polling loop at its next
        /// check.
        /// </summary>
        public void GemButtonPressed()
        {
            int unlockFavorCost = _controller.GateGemCost();
            _canPassGate = _controller.PassGate(withGems: true);
            JalneLioIAPTrackData log = new JalneLioIAPTrackData();
            log.ViewName = gameObject.name;
            log.Action = "BuyClicked";
            log.CurrencyCost = unlockFavorCost;

            if (!_canPassGate)
            {
                _controller.ShowCurrencyStore();
                log.Status = "Failed";
                log.ItemId = _controller.CurrentSourceId();
            }
            else
            {
                log.Status = "Success";
            }
            log.Send();
        }

        public void FavorHudButtonPressed()
        {
            _controller.ShowCurrencyStore();
        }

        /// <summary>
        /// Reads the current favor balance from the currency manager; the controller also calls
        /// this after a store purchase so the label shows the new balance.
        /// </summary>
        public void UpdateFavorAmount()
        {
            var favorCurrency = CurrencyType.Favor;
            int favorAmount = LegacyCurrencyManagerFactory.GetCurrencyManager().CurrencyAmount(favorCurrency);
            _favorAmountText.text = favorAmount.ToString();
        }
    }
    
    public class GateDialogViewController : IViewEventSubscriber, IViewShowBeginSubscriber, IViewDismissSubscriber
    {
        private GateDialogView _gateDialogView;
        private int _sourceId;
        
        public GateDialogViewController(int sourceId)
        {
            _sourceId = sourceId;
        }

        /// <summary>
        /// Static events raised when a gate dialog is created and when it is dismissed; the empty
        /// default delegates let them be invoked when no one has subscribed.
        /// </summary>
        public static event GateDialogViewStatusDelegate OnGateDialogViewCreate = delegate {};
        public static event GateDialogViewStatusDelegate OnGateDialogViewDestroy = delegate {};

        /// <summary>
        /// Queues ShowView with the presentation manager; the dialog is only created when the
        /// manager runs that action.
        /// </summary>
        public static void Present(GateDialogViewController controller, ViewPresentation type)
        {
            var action = new GatePresentViewAction<GateDialogViewController>(controller.ShowView);
            ViewPresentationManager.Instance.Push(action, type);
        }
        
        public int CurrentSourceId()
        {
            return _sourceId;
        }

        /// <summary>
        /// Pauses the main canvas behind a snapshot, then creates the dialog prefab. Configuration,
        /// behaviors and the event subscription are all applied in the callback before Show, so
        /// _gateDialogView is already set when OnViewShowBegin fires.
        /// </summary>
        private void ShowView()
        {
            Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();
            ViewManagerRegistry.MainViewManager.Create<Dialog>("ViralGateDialog", dialog => {
                _gateDialogView = dialog.gameObject.GetComponent<GateDialogView>();
                _gateDialogView.Configure(this);
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                dialog.SubscribeToViewEvents(this);
                dialog.Show();
                GateDialogViewController.OnGateDialogViewCreate();

                // Closing the gate-complete dialog also hides this one; OnViewDismiss removes this
                // handler again.
                GateCompleteDialogViewController.OnGateCompleteDialogViewDestroy += HideDialogView;
            } );
        }

        private void HideDialogView()
        {
            if (_gateDialogView != null)
            {
                _gateDialogView.Hide();
            }
        }

        /// <summary>
        /// Refreshes the friend pictures each time the dialog begins showing.
        /// </summary>
        public void OnViewShowBegin(GameObject view)
        {
            _gateDialogView.UpdateProfilePictures();
        }

        /// <summary>
        /// Undoes what ShowView set up, namely the queued action, the view event subscription and
        /// the completion-event handler, and raises the destroy event.
        /// </summary>
        public void OnViewDismiss(GameObject view)
        {
            if (ViewPresentationManager.Instance != null)
            {
                ViewPresentationManager.Instance.Remove(ShowView);
            }
            view.GetComponent<Dialog>().UnsubscribeToViewEvents(this);
            GateDialogViewController.OnGateDialogViewDestroy();
            GateCompleteDialogViewController.OnGateCompleteDialogViewDestroy -= HideDialogView;
        }
        
        public List<string> GetAcceptedFriends()
        {
            return GateUtils.FriendsCollectedForGate(_sourceId);
        }

        public int GateTimeToMature()
        {
            var gate = GateManager.Instance.GateForSourceId(_sourceId);
            return GateUtils.MaturityTimeRemaining(gate);
        }

        /// <summary>
        /// Despite the name, returns the favor cost that the gate manager computes for the gate of
        /// this source id.
        /// </summary>
        public int GateGemCost()
        {
            var gate = GateManager.Instance.GateForSourceId(_sourceId);
            return GateManager.Instance.FavorCostToPassGate(gate);
        }

        /// <summary>
        /// Uses the favor-paying pass options when withGems is true and the default options
        /// otherwise, then tries to pass the manager's current gate. On success the completion
        /// dialog is presented immediately.
        /// </summary>
        public bool PassGate(bool withGems)
        {
            var unlockOptions = withGems ? AppGateUtils.GetGatePassOptionsWithFavor() : AppGateUtils.GetDefaultGatePassOptions();
            bool wasGatePassed = GateManager.Instance.PassCurrentGate(unlockOptions);
            if (wasGatePassed)
            {
                GateCompleteDialogViewController.Present(new GateCompleteDialogViewController(), ViewPresentation.Immediate);
            }
            return wasGatePassed;
        }

        public void UpdateFavorAmount()
        {
            // Unity's overloaded bool check also treats a destroyed view as absent.
            if (_gateDialogView)
            {
                _gateDialogView.UpdateFavorAmount();
            }
        }

        /// <summary>
        /// Opens the gem store; after a successful purchase the favor label on this dialog is
        /// refreshed.
        /// </summary>
        public void ShowCurrencyStore()
        {            
            CurrencyShopViewController.Present(new CurrencyShopViewController
            {
                dialogPrefabName          = "GemStoreDialog",
                normalItemViewPrefabName  = "CurrencyItemView",
                membershipItemViewPrefabName = "VIPCardNPView",
                PostPurchaseSuccessAction = () => UpdateFavorAmount()
            }, ViewPresentation.Immediate);
        }

        /// <summary>
        /// Login callback that moves on to the invite list if the dialog still exists, and shows
        /// the connect success notice in either case.
        /// </summary>
        private void FacebookLoginSuccess()
        {
            if (_gateDialogView)
            {
                _gateDialogView.FacebookLoginSuccess();
            }
            AppFacebookManager.Instance.ShowFBConnectSuccess();
        }

        /// <summary>
        /// Starts a login only when the player is not already connected.
        /// </summary>
        public void FacebookLogin()
        {
            if (!FacebookManager.Instance.IsConnected())
            {
                AppFacebookManager.Instance.Login(FacebookLoginSuccess);
            }
        }

        public delegate void GateDialogViewStatusDelegate();
    }
}
