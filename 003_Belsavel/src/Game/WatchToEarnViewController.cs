/*
 * Runs the watch-to-earn dialog around a rewarded-video placement. Present queues ShowView, which
 * creates the dialog, pauses an active game and subscribes to dismiss events and orientation
 * changes; DidPlayVideo turns a playback result into a granted reward and a new panel state. A
 * rotation hides the dialog, and OnViewDismiss then presents it again instead of calling the
 * dismiss callback, with _isRotating and _lastViewState carrying the panel state across the
 * rebuild.
 */
using UnityEngine;
using System;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.RewardedVideoAds;
using Belsavel.Items;
using Belsavel.ReplayEvent;

namespace Belsavel.Game
{
    public class WatchToEarnViewController : IRewardedVideoAdsPlaybackManagerDelegate, IViewEventSubscriber, IViewDismissSubscriber
    {
        Dialog _dialog;
        string _dialogPrefabName = "ContentReplayWatch2Earn";
        WatchToEarnView _watchToEarnView;

        public RewardedVideoAdsPlacement placement;
        System.Action _dismissCallback;

        /// <summary>
        /// Set by an orientation change and cleared only after a rebuilt dialog has been
        /// configured, so dismiss handling and panel selection can tell a rotation from a real
        /// close.
        /// </summary>
        bool _isRotating = false;
        /// <summary>
        /// The last state shown outside a rotation, restored into the fresh controller that the
        /// rebuilt dialog creates.
        /// </summary>
        RewardedVideoAdsViewController.ViewState _lastViewState = RewardedVideoAdsViewController.ViewState.Watch;

        private Belsavel.ReplayEvent.IReplayEvent _currentReplayEvent;

        public WatchToEarnViewController(RewardedVideoAdsPlacement placement, Belsavel.ReplayEvent.IReplayEvent currentReplayEvent, Action dismissCallback = null)
        {
            this.placement = placement;
            _dismissCallback = dismissCallback;
            _currentReplayEvent = currentReplayEvent;
        }

        public static void Present(WatchToEarnViewController controller, ViewPresentation type)
        {
            // The queued delegate targets ShowView on this instance; delegates compare equal by
            // target and method, which lets OnViewDismiss remove the same entry later.
            ViewPresentationManager.Instance.PushUnique(new System.Action(controller.ShowView), type);
        }

        void ShowView()
        {
            Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();
            ViewManagerRegistry.MainViewManager.Create<Dialog>(_dialogPrefabName, (Dialog dialog) =>
                {
                    _dialog = dialog;

                    // Pauses only while a game is running; OnViewDismiss makes the same check to
                    // unpause.
                    if (ApplicationController.Instance.IsGameActive()) {
                        AppGameController.Instance.SetPaused(true);
                    }

                    _watchToEarnView = dialog.gameObject.GetComponent<WatchToEarnView>();
                    _watchToEarnView.Configure(this);

                    dialog.SubscribeToViewEvents(this);
                    dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                    dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                    
                    dialog.Show();

                    AddListeners();
                    // Cleared after Configure has run, so the view has already restored
                    // _lastViewState from the rotation.
                    _isRotating = false;
                });
        }

        private void AddListeners()
        {
            DeviceOrientationEventManager.Instance.DeviceOrientationChanged += OnDeviceOrientationChanged;
        }
        private void RemoveListeners()
        {
            DeviceOrientationEventManager.Instance.DeviceOrientationChanged -= OnDeviceOrientationChanged;
        }

        private void OnDeviceOrientationChanged()
        {
            // Marks the dialog and the rotation; _dialog is set in ShowView's callback before
            // AddListeners, so it exists whenever this handler runs.
            _dialog.GetOrAddComponent<DialogHideWithoutAnimation>();
            _isRotating = true;
        }

        public void OnViewDismiss (GameObject view)
        {
            // A rotation is not a real close, so the caller's callback is held back until a
            // rebuilt dialog is dismissed without rotating.
            if (_dismissCallback != null && !_isRotating) {
                _dismissCallback();
            }

            if (ApplicationController.Instance.IsGameActive()) {
                AppGameController.Instance.SetPaused(false);
            }

            _dialog.UnsubscribeToViewEvents(this);

            if (ViewPresentationManager.Instance != null) {
                ViewPresentationManager.Instance.Remove(new System.Action(ShowView));
            }

            RemoveListeners();

            // Rebuilds the dialog right away; ShowView adds back the listener removed above.
            if (_isRotating) {
                Present(this, ViewPresentation.Immediate);
            }
        }

        public RectTransform ConfigureRewardedVideoAdsViewForViewState(RewardedVideoAdsView[] views, RewardedVideoAdsViewController rewardedVideoViewController)
        {
            // Every panel is hidden first, so a null return leaves none visible.
            foreach (var view in views) {
                view.gameObject.SetActive(false);
            }

            if (_isRotating) {
                rewardedVideoViewController.viewState = _lastViewState;
            } else  {
                _lastViewState = rewardedVideoViewController.viewState;    
            }
           
            IRewardedVideoAdsPlaybackManager playbackManager = RewardedVideoAds.RewardedVideoAdsPlaybackManagerFactory.GetRewardedVideoAdsPlaybackManager();
            RewardedVideoAdsView viewToActivate = null;
            // Panels are chosen by index, so views needs at least four entries in this order:
            // Watch, WatchSucceeded, reached limit, failed.
            switch (rewardedVideoViewController.viewState) {
                case RewardedVideoAdsViewController.ViewState.Watch:
                    viewToActivate = views[0];
                    // With no video available for the placement the Watch panel stays hidden and
                    // null is returned.
                    if (!playbackManager.IsVideoAvailableForPlacement(placement)) {
                        return null;
                    }
                    break;
                case RewardedVideoAdsViewController.ViewState.WatchSucceeded:
                    viewToActivate = views[1];
                    break;
                case RewardedVideoAdsViewController.ViewState.WatchSucceededAndReachedLimit:
                    viewToActivate = views[2];
                    break;
                case RewardedVideoAdsViewController.ViewState.WatchFailed:
                    viewToActivate = views[3];
                    break;
                default:
                    return null;
            }

            viewToActivate.gameObject.SetActive(true);
            viewToActivate.Configure(rewardedVideoViewController);
            if (viewToActivate.rewardTokenIcon != null) {
                return viewToActivate.rewardTokenIcon.rectTransform;
            }

            return null;
        }

        public void DidPlayVideo (bool result) 
        {
            RewardedVideoAdsViewController controller = new RewardedVideoAdsViewController(placement);
            controller.playbackViewController = this;

            int rewardsQty = 0;
            if (result) {
                RewardedVideoAds.IRewardedVideoAdsConfig config = RewardedVideoAdsConfigFactory.GetRewardedVideoAdsConfig();
                // Read before GrantRewardsForPlacement, so the logged and counted reward is the
                // one being granted; the code expects a non-null entry here.
                RewardedVideoAdsRewardSequenceEntryMessage reward = config.NextReward(placement);
                rewardsQty = reward.quantity;

                Belsavel.RewardedVideoAds.JalneLioRewardedVideoAdsTracker.LogRewardedVideoAds((int)Belsavel.RewardedVideoAds.RewardedVideoAdsPlaybackViewActions.Collect,
                    "Collect", "RepeatableCurrency", reward.rewardId, reward.quantity, reward.rewardId);

                IRewardedVideoAdsRewardsGranter granter = null;
                // The granter follows rewardType: gem and item rewards get their own granter, the
                // item one carrying the replay event and its start time; any other type passes
                // null.
                if (reward.rewardType.Equals(Belsavel.RewardedVideoAds.RewardedVideoAdsRewardsManagerFactory.GEM_REWARD))
                {
                    granter = new AppRewardedVideoAdsGemRewardGranter();
                }
                else if (reward.rewardType.Equals(Belsavel.RewardedVideoAds.RewardedVideoAdsRewardsManagerFactory.ITEM_REWARD))
                {
                     granter = new AppRewardedVideoAdsItemRewardGranter()
                    {
                        currentReplayEvent = this._currentReplayEvent,
                        startReplayEventLevelTime = ReplayEventManager.Instance.startReplayEventLevelTime,
                    };
                }
                
                config.GrantRewardsForPlacement(placement, granter);

                var playbackManager = RewardedVideoAdsPlaybackManagerFactory.GetRewardedVideoAdsPlaybackManager();
                // Another available video means WatchSucceeded; none left means the limit-reached
                // panel, whose text shows the time until the next video.
                if (playbackManager.IsVideoAvailableForPlacement(placement)) {
                    controller.viewState = RewardedVideoAdsViewController.ViewState.WatchSucceeded;
                } else {
                    controller.viewState = RewardedVideoAdsViewController.ViewState.WatchSucceededAndReachedLimit;
                }
            } else {
                controller.viewState = RewardedVideoAdsViewController.ViewState.WatchFailed;
            }

            // Null until ShowView's callback has configured the view, in which case the new state
            // is not shown.
            if (_watchToEarnView != null) {
                _watchToEarnView.ConfigureRewardedVideoViews(controller, rewardsQty);
            }
        }
    }
}
