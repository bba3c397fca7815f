/*
 * Shows the community global-event dialog, with the controller acting as data source and delegate
 * for both the dialog view and the prize progress view. Present queues ShowView, which reuses or
 * creates the dialog and configures both views with the controller. The prize progress view
 * reports to the dialog view, so reaching a prize switches on a fruit pile. Listeners are added
 * after the dialog is shown and removed on dismiss. Each controller refresh compares community
 * points with the last stored value to decide whether to animate, then stores the current total.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Unity;
using Belsavel.UI;
using Belsavel.Game.Rewards;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    /// <summary>
    /// Dialog view that only displays data it pulls from the data source and forwards button
    /// presses to the delegate; it also receives prize progress reports as the prize progress
    /// view's delegate.
    /// </summary>
    public class GlobalEventCommunityDialogView : MonoBehaviour,
    IGlobalEventPrizeProgressViewDelegate,
    IConfigurable<GlobalEventCommunityDialogViewConfig>
    {
        [SerializeField]
        private FontController _playerRankText;
        [SerializeField]
        private FontController _playerTotalPointsText;

        [SerializeField]
        private GameObject _parentFruitPile;
        [SerializeField]
        private CountdownLabel _timer;
        [SerializeField]
        private Image[] _eventGoalImages;
        [SerializeField]
        private GameObject[] _fruitPiles;
        [SerializeField]
        private Image _basketImage;

        /// <summary>
        /// Both are set only by Configure; every other method dereferences them, so Configure must
        /// run before any button or refresh call.
        /// </summary>
        private IGlobalEventCommunityDialogViewDataSource _dataSource;
        private IGlobalEventCommunityDialogViewDelegate _delegate;

        /// <summary>
        /// Order matters: the references are stored first because Initialize and Refresh read the
        /// data source straight away.
        /// </summary>
        public void Configure(GlobalEventCommunityDialogViewConfig config)
        {
            _dataSource = config.viewDataSource;
            _delegate = config.viewDelegate;
            Initialize();
            Refresh();
        }

        private void Initialize() {
            // Every pile starts hidden, so a pile becomes visible only when OnPrizeProgressReached
            // switches it on.
            for (int i = 0; i < _fruitPiles.Length; i++)
            {
                _fruitPiles[i].SetActive(false);
            }

            // The countdown starts once from TimeLeft at configure time; Refresh does not restart
            // it.
            _timer.SetupCountdown(_dataSource.TimeLeft, TimeUtils.FormatDayOrHMSString);

            // The basket image is optional in the prefab, so a missing reference skips loading.
            if (_basketImage != null)
            {
                _basketImage.AsyncLoadSprite(_dataSource.BasketImageName);
            }
        }

        public void Refresh()
        {
            _playerRankText.text = GlobalEventUtils.RankString(_dataSource.PlayerRank);
            _playerTotalPointsText.text = GlobalEventUtils.FormatInBMKAfterPointThreshold(_dataSource.PlayerTotalPoints);

            // With a null goal image name, the goal images and pile sprites keep whatever sprite
            // they already have.
            if (_dataSource.EventGoalImageName != null)
            {
                for (int i = 0; i < _eventGoalImages.Length; ++i)
                {
                    _eventGoalImages[i].AsyncLoadSprite(_dataSource.EventGoalImageName);
                }

                // Passing true includes inactive children, so hidden piles get the sprite too; the
                // result can include the parent's own Image, which the next check skips.
                Image[] fruitPileObjects = _parentFruitPile.GetComponentsInChildren<Image>(true);
                foreach (Image fruitPileObject in fruitPileObjects)
                {
                    if (fruitPileObject.gameObject != _parentFruitPile)
                    {
                        fruitPileObject.AsyncLoadSprite(_dataSource.EventGoalImageName);
                    }
                }
            }
        }

        public void OnLeaderboardButtonPressed()
        {
            _delegate.HandleLeaderboardButtonPressed();
        }

        public void OnInfoButtonPressed()
        {
            _delegate.HandleInfoButtonPressed();
        }

        /// <summary>
        /// Progress is used directly as a pile index; values at or past the array length are
        /// ignored, e.g. with 5 piles a progress of 5 changes nothing.
        /// </summary>
        public void OnPrizeProgressReached(int progress)
        {
            if (progress < _fruitPiles.Length)
            {
                _fruitPiles[progress].SetActive(true);
            }
        }
        
        /// <summary>
        /// No response to the end of the prize animation; piles are switched on only through
        /// OnPrizeProgressReached.
        /// </summary>
        public void OnPrizeAnimationFinished() { }
    }

    /// <summary>
    /// Serves as data source for both views, as the dialog view's delegate, and as a subscriber to
    /// the dialog's show and dismiss events.
    /// </summary>
    public class GlobalEventCommunityDialogViewController :
    IGlobalEventCommunityDialogViewDelegate,
    IGlobalEventCommunityDialogViewDataSource,
    IGlobalEventPrizeProgressViewDataSource,
    IViewEventSubscriber,
    IViewShowBeginSubscriber,
    IViewShowEndSubscriber,
    IViewDismissSubscriber
    {
        private ReusableDialog _dialog;
        private GlobalEventCommunityDialogView _dialogView;
        private GlobalEventPrizeProgressView _prizeProgressView;
        /// <summary>
        /// Filled lazily by GlobalEvent and kept for the controller's lifetime once non-null.
        /// </summary>
        private SpecialWorldEvent _globalEvent;

        #region Data Source

        public int PlayerRank
        {
            get
            {
                // Reads the player's rank from the leaderboard model; ShowView and Refresh call
                // RankUserList before the view reads this.
                return GameContextModel<GlobalEventLeaderboardMessage, GlobalEventLeaderboard>.Instance.RankForPlayerUser();
            }
        }

        public long PlayerTotalPoints
        {
            get
            {
                return GlobalEventManager.Instance.GetCurrentGlobalEventProgress().Points;
            }
        }

        public string EventGoalImageName
        {
            get
            {
                return AppLimitedTimeEventUtil.GlobalEventGoalTypeImageNameByEventId(GlobalEvent.EventId);
            }
        }

        public long TimeLeft
        {
            get
            {
                return AppLimitedTimeEventUtil.GetRemainingTimeForEvent(GlobalEvent.EventId);
            }
        }

        public long LastSeenPoints
        {
            // Returns the stored community score, or 0 when that score has reached the last
            // threshold so the whole bar animates again. Example: thresholds [100, 500, 1000] with
            // a stored 1000 gives 0, while a stored 700 gives 700. With no thresholds,
            // lastProgressNumber is -1 and the stored value is returned unchanged.
            get
            {
                long lastPointsShwon = GlobalEventUtils.GetLastCommunityScoreShown();

                // Heuristic to reset the last score seen to 0 
                // If the score showed is greater than the last progress bar value, 
                // the event probably has restarted and we need to show everything.
                var lastProgressNumber = PrizeProgressThresholds.Count - 1;
                if (lastProgressNumber >= 0 && lastPointsShwon >= PrizeProgressThresholds[lastProgressNumber])
                {
                    return 0;
                }

                return GlobalEventUtils.GetLastCommunityScoreShown();
            }
        }

        public string BasketImageName
        {
            get {
                return GlobalEvent.CommunityBasketImageName;
            }
        }

        public long TotalPoints
        {
            get
            {
                return GlobalEventManager.Instance.GetCurrentGlobalEventProgress().CommunityPoints;
            }
        }

        public string PrizeProgressTogglePrefabNameForIndex(int index)
        {
            // Every toggle uses the same prefab, whatever the index.
            return "GobalEventProgressToggle";
        }

        public List<int> PrizeProgressThresholds
        {
            get
            {
                // Fetched from the rewards locator on each access and not cached.
                return GlobalEventRewardsLocator.GetGlobalEventRewards().ThresholdTiers;
            }
        }

        // NOTE:
        // chest is referred to as index in the PrizeProgressBarView. Here we call it chest as a distinction to index.
        public List<AppItemReward> RewardsForChestNumber(int chest)
        {
            // An out-of-range chest gives an empty list instead of indexing the thresholds.
            if (chest < 0 || chest >= PrizeProgressThresholds.Count)
            {
                return new List<AppItemReward>();
            }
            // The threshold value, not the chest index, is the tier key for the rewards lookup.
            return GlobalEventRewardsLocator.GetGlobalEventRewards().ThresholdRewardsForTier(PrizeProgressThresholds[chest]).ConvertAll(x => (AppItemReward)x);
        }


        public SpecialWorldEvent GlobalEvent
        {
            get
            {
                // The lookup is retried while the field is null; the as cast leaves it null when
                // the active event is not a SpecialWorldEvent.
                if (_globalEvent == null)
                {
                    _globalEvent = LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as SpecialWorldEvent;
                }
                return _globalEvent;
            }
        }

        #endregion

        public static void Present(GlobalEventCommunityDialogViewController controller, ViewPresentation type)
        {
            // PushUnique is keyed by the controller type, so at most one of these dialogs is
            // queued at a time.
            ViewPresentationManager.Instance.PushUnique<GlobalEventCommunityDialogViewController>(controller.ShowView, type);
        }

        private void ShowView()
        {
            Belsavel.UI.Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();

            // The callback receives the reused or new dialog; all setup happens inside it.
            ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>("GlobalEventCommunityDialog", dialog =>
            {
                _dialog = dialog;
                // Ranks are computed before Configure, because Configure calls Refresh, which
                // reads PlayerRank.
                GameContextModel<GlobalEventLeaderboardMessage, GlobalEventLeaderboard>.Instance.RankUserList();
                _dialogView = dialog.GetComponent<GlobalEventCommunityDialogView>();
                _dialogView.Configure(
                    new GlobalEventCommunityDialogViewConfig()
                    {
                        viewDelegate = this,
                        viewDataSource = this
                    });

                _prizeProgressView = dialog.GetComponent<GlobalEventPrizeProgressView>();
                // The dialog view is the progress view's delegate, so progress reports reach
                // OnPrizeProgressReached and light the fruit piles.
                _prizeProgressView.Configure(
                    new GlobalEventPrizeProgressViewConfig()
                    {
                        viewDataSource = this,
                        viewDelegate = _dialogView
                    });

                dialog.SubscribeToViewEvents(this);
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                dialog.Show();
                // Listeners are added only after both views are configured, since the slider
                // listener uses _prizeProgressView.
                AddListeners();
            });
        }

        private void AddListeners()
        {
            GameContextController.OnGameContextUpdated += OnGameContextUpdated;
            AppLimitedTimeEventManager.OnLimitedTimeEventEnded += HandleLimitedTimeEventEnded;
            _prizeProgressView.PrizeProgressSlider.onValueChanged.AddListener(_prizeProgressView.OnProgressBarValueChanged);
        }

        private void RemoveListeners()
        {
            GameContextController.OnGameContextUpdated -= OnGameContextUpdated;
            AppLimitedTimeEventManager.OnLimitedTimeEventEnded -= HandleLimitedTimeEventEnded;
            _prizeProgressView.PrizeProgressSlider.onValueChanged.RemoveListener(_prizeProgressView.OnProgressBarValueChanged);
        }

        /// <summary>
        /// The dialog hides when any limited-time event ends; the event id is not checked.
        /// </summary>
        private void HandleLimitedTimeEventEnded(int eventId)
        {
            _dialog.Hide();
        }

        public void OnGameContextUpdated(System.Collections.Generic.Dictionary<string, object> updatedKeys)
        {
            // Only leaderboard or progress changes trigger a refresh; other context keys are
            // ignored.
            if (updatedKeys.ContainsKey("GlobalEventLeaderboard") ||
                updatedKeys.ContainsKey("GlobalEventProgress"))
            {
                Refresh();
            }
        }

        /// <summary>
        /// Undoes ShowView's setup: removes the queued entry if the presentation manager still
        /// exists, cleans up the progress view, removes listeners and unsubscribes from dialog
        /// events.
        /// </summary>
        public void OnViewDismiss(GameObject view)
        {
            if (ViewPresentationManager.Instance != null)
            {
                ViewPresentationManager.Instance.Remove(ShowView);
            }
            _prizeProgressView.Cleanup();
            RemoveListeners();
            _dialog.UnsubscribeToViewEvents(this);
        }

        public void OnViewShowBegin(GameObject view)
        {
            // With no new points since last shown, the next prize is displayed directly instead of
            // waiting for an animation.
            if (TotalPoints == LastSeenPoints)
            {
                _prizeProgressView.DisplayNextPrize();
            }
        }

        public void OnViewShowEnd(GameObject view)
        {
            Refresh();
        }

        private void Refresh()
        {
            // The comparison must come before storing TotalPoints; storing first would make the
            // values equal and the animation would never start.
            if (TotalPoints != LastSeenPoints)
            {
                _prizeProgressView.StartProgressAnimation();
            }
            GlobalEventUtils.SetLastCommunityScoreShown(TotalPoints);
            // Re-ranking before the view refresh keeps PlayerRank in step with the new leaderboard
            // data.
            GameContextModel<GlobalEventLeaderboardMessage, GlobalEventLeaderboard>.Instance.RankUserList();
            _dialogView.Refresh();
        }

        public void HandleLeaderboardButtonPressed()
        {
            int bracketId = GlobalEventManager.Instance.GetCurrentGlobalEventBracketId();
            // Logs the click with the current bracket and goal type before opening the
            // leaderboard.
            GlobalEventTracker.LogGlobalEvent("GEHUD", "LeaderboardIconHud", "Click", bracketId, 0,
                                                    AppLimitedTimeEventUtil.GlobalEventGoalTypeIdByEventId(GlobalEventManager.Instance.GetCurrentGlobalEventId()),
                                        0, String.Empty);

            // Opens the shared leaderboard dialog in community mode for the same cached event.
            AppGlobalEventLeaderboardDialogViewControllerConfig config = new AppGlobalEventLeaderboardDialogViewControllerConfig()
            {
                globalEvent = GlobalEvent,
                globalEventType = GlobalEventType.EventTypeCommunity,
                leaderboardName = AppStrings.Instance.StringForKey("GLOBALEVENT_COMMUNITY_LEADERBOARD:HEADER")
            };
            AppGlobalEventLeaderboardDialogViewController controller = new AppGlobalEventLeaderboardDialogViewController(config);
            AppGlobalEventLeaderboardDialogViewController.Present(controller, ViewPresentation.Immediate);
        }

        public void HandleInfoButtonPressed()
        {
            int bracketId = GlobalEventManager.Instance.GetCurrentGlobalEventBracketId();
            // Logs the info click the same way as the leaderboard button, then presents the info
            // view at once.
            GlobalEventTracker.LogGlobalEvent("GEHUD", "EventFaqHUD", "Click", bracketId, 0,
                                                    AppLimitedTimeEventUtil.GlobalEventGoalTypeIdByEventId(GlobalEventManager.Instance.GetCurrentGlobalEventId()),
                                        0, String.Empty);

            GlobalEventInfoViewController controller = new GlobalEventInfoViewController();
            GlobalEventInfoViewController.Present(controller, ViewPresentation.Immediate);
        }
    }
}
