/*
 * Drives the personal global-event dialog. It supplies points, thresholds, rewards and timing to
 * both the dialog view and its prize progress view, and it receives their callbacks. Present
 * queues ShowView with the presentation manager. ShowView configures both views with this
 * controller before showing the dialog, and only after that hooks up the slider listener and the
 * event-ended handler. The last personal score shown is kept through GlobalEventUtils: show-begin
 * compares it with the current total, and show-end overwrites it, so the next opening sees no new
 * points. Dismissal removes the queued ShowView, clears the prize toggles and unhooks what
 * ShowView added.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using Belsavel.Game.LimitedTimeEvents.GlobalEvents;
using Belsavel.Game.Rewards;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using Belsavel.Rewards;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
public class GlobalEventPersonalDialogViewController : IGlobalEventPersonalDialogViewDelegate, IGlobalEventPersonalDialogViewDataSource, IGlobalEventPrizeProgressViewDelegate, IGlobalEventPrizeProgressViewDataSource, IViewEventSubscriber, IViewShowBeginSubscriber, IViewShowEndSubscriber, IViewDismissSubscriber {

    #region Properties

    public string EventGoalImageName {
        get {
            return AppLimitedTimeEventUtil.GlobalEventGoalTypeImageNameByEventId (this.GlobalEvent.EventId);
        }
    }

    public long TimeLeft {
        get {
            return AppLimitedTimeEventUtil.GetRemainingTimeForEvent (this.GlobalEvent.EventId);;
        }
    }

    public long TotalPoints {
        get {
            return ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventProgress ().Points;
        }
    }

    /// <summary>
    /// Alternates between two toggle prefabs: even indices (0, 2, 4, ...) get the first name and
    /// odd indices get the second.
    /// </summary>
    public string PrizeProgressTogglePrefabNameForIndex (int index) {
        if (index % 2 == 0) {
            return "GobalEventProgressToggleR";
        } else {
            return "GobalEventProgressToggle";
        }
    }

    public List<int> PrizeProgressThresholds {
        get {
            return GlobalEventRewardsLocator.GetGlobalEventRewards ().ThresholdTiers;
        }
    }

    /// <summary>
    /// Returns an empty list for any chest outside the threshold list; the prize view passes -1 to
    /// empty its reward slots this way. Otherwise it finds the tier by that chest's threshold value
    /// and casts each reward to AppItemReward, so every reward in a tier must be of that type or
    /// the cast throws.
    /// </summary>
    public List<AppItemReward> RewardsForChestNumber (int chest) {
        if (chest < 0 || chest >= this.PrizeProgressThresholds.Count) {
            return new List<AppItemReward> ();
        }
        List<IReward> globalEventRewards = GlobalEventRewardsLocator.GetGlobalEventRewards ().ThresholdRewardsForTier (this.PrizeProgressThresholds [chest]);
        return globalEventRewards.ConvertAll<AppItemReward> (x => (AppItemReward)x);
    }

    /// <summary>
    /// Reports the stored score as 0 once it reaches the final threshold, so a completed track is
    /// laid out from empty. Example: with thresholds 100, 250 and 500, a stored 600 gives 0 and a
    /// stored 300 gives 300. With no thresholds, lastPrizeIndex is -1 and the stored score is
    /// returned unchanged.
    /// </summary>
    public long LastSeenPoints {
        get {
            long lastSeenPoints = GlobalEventUtils.GetLastPersonalScoreShown (); 
                int lastPrizeIndex = this.PrizeProgressThresholds.Count - 1;
            if (lastPrizeIndex >= 0 && lastSeenPoints >= this.PrizeProgressThresholds[lastPrizeIndex])
            {
                return 0;
            }
            return GlobalEventUtils.GetLastPersonalScoreShown ();
        }
    }

    #endregion

    private ReusableDialog _dialog;
    private GlobalEventPersonalDialogView _view;
    private GlobalEventPrizeProgressView _prizeProgressView;
    private SpecialWorldEvent _globalEvent;

    #region Public Methods

    public GlobalEventPersonalDialogViewController () {
    }

    /// <summary>
    /// Looked up lazily and cached. If the active event is not a SpecialWorldEvent, the cast yields
    /// null, nothing is cached and the lookup runs again on the next read.
    /// </summary>
    public SpecialWorldEvent GlobalEvent {
        get {
            if (this._globalEvent == null) {
                this._globalEvent = LimitedTimeEventManagerLocator.GetManager ().ActiveEventUserCanParticipateIn () as SpecialWorldEvent;
            }

            return this._globalEvent;
        }
    }

    /// <summary>
    /// PushUnique hands over ShowView instead of showing the dialog at once, so the dialog opens
    /// when the presentation manager runs it; OnViewDismiss removes that same delegate.
    /// </summary>
    public static void Present (GlobalEventPersonalDialogViewController controller, ViewPresentation type) {
        Singleton<ViewPresentationManager>.Instance.PushUnique<GlobalEventPersonalDialogViewController> (controller.ShowView, type);
    }

    #endregion

    #region Private Methods
    private void ShowView () {
        MainCanvasSnapshotter.PauseAndDisplay ();
        ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog> ("GlobalEventPersonalDialog", delegate (ReusableDialog dialog) {
            _dialog = dialog;
            _view = dialog.GetComponent<GlobalEventPersonalDialogView> ();
            // Both views are configured before Show so their setup can already read this data
            // source; the prize view sets its slider to the last-seen progress at this point.
            _view.Configure (new GlobalEventPersonalDialogViewConfig {
                viewDelegate = this,
                    viewDataSource = this
            });

            _prizeProgressView = dialog.GetComponent<GlobalEventPrizeProgressView> ();
            _prizeProgressView.Configure (new GlobalEventPrizeProgressViewConfig () {
                viewDataSource = this,
                    viewDelegate = this
            });

            dialog.SubscribeToViewEvents (this);
            // Makes the Android back button hide the dialog, which leads to OnViewDismiss.
            dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior> ();
            dialog.GetOrAddComponent<global::SnapshotRemovalBehavior> ();
            dialog.Show ();

            // Listeners are added only after configuration, so the slider value set during the
            // prize view's setup does not mark chests earned through OnProgressBarValueChanged.
            AddListeners ();
        });
    }

    private void AddListeners () {
        _prizeProgressView.PrizeProgressSlider.onValueChanged.AddListener (_prizeProgressView.OnProgressBarValueChanged);
        AppLimitedTimeEventManager.OnLimitedTimeEventEnded += HandleLimitedTimeEventEnded;
    }

    private void RemoveListeners () {
        _prizeProgressView.PrizeProgressSlider.onValueChanged.RemoveListener (_prizeProgressView.OnProgressBarValueChanged);
        AppLimitedTimeEventManager.OnLimitedTimeEventEnded -= HandleLimitedTimeEventEnded;
    }

    /// <summary>
    /// Hides the dialog for any ended event id, not only for this event.
    /// </summary>
    private void HandleLimitedTimeEventEnded (int eventId) {
        _dialog.Hide ();
    }

    /// <summary>
    /// Cleanup needs the data source to still answer, because it counts thresholds through it; the
    /// listeners removed next are the pair added in AddListeners.
    /// </summary>
    public void OnViewDismiss (GameObject view) {
        if (Singleton<ViewPresentationManager>.Instance != null) {
            Singleton<ViewPresentationManager>.Instance.Remove (ShowView);
        }
        _prizeProgressView.Cleanup ();
        RemoveListeners ();
        _dialog.UnsubscribeToViewEvents (this);
    }

    /// <summary>
    /// When no points have been added since the last showing, the toggles and next prize are laid
    /// out straight away, with no progress animation.
    /// </summary>
    public void OnViewShowBegin (GameObject view) {
        if (TotalPoints == LastSeenPoints) {
            _prizeProgressView.DisplayNextPrize ();
        } 
    }

    /// <summary>
    /// LastSeenPoints is read before the new total is stored, so the comparison reflects the
    /// previous showing; storing the total makes the next opening treat these points as already
    /// shown.
    /// </summary>
    public void OnViewShowEnd (GameObject view) {
        if (TotalPoints != LastSeenPoints) {
            _view.StartCharacterAnimation ();
        }
        GlobalEventUtils.SetLastPersonalScoreShown (TotalPoints);
    }

    /// <summary>
    /// Logs the click with the current bracket and goal type, then opens the info view immediately
    /// rather than queueing it.
    /// </summary>
    public void HandleInfoButtonPressed () {
        var bracketId = ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventBracketId ();
        GlobalEventTracker.LogGlobalEvent ("GEHUD", 
                                           "EventFaqHUD",
                                           "Click",
                                           bracketId,
                                           0,
                                           AppLimitedTimeEventUtil.GlobalEventGoalTypeIdByEventId (ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventId ()),
                                           0,
                                           string.Empty);
        GlobalEventInfoViewController.Present (new GlobalEventInfoViewController (), ViewPresentation.Immediate);
    }
        
    /// <summary>
    /// Forwards to the dialog view only when the total has reached the last threshold, meaning
    /// every chest has been earned.
    /// </summary>
    public void OnPrizeAnimationFinished () {
        var lastRewardIndex = this.PrizeProgressThresholds.Count - 1;
        if (lastRewardIndex >= 0 && this.TotalPoints >= this.PrizeProgressThresholds [lastRewardIndex])
        {
            _view.OnPrizeAnimationFinished ();
        }
    }

    public void OnPrizeProgressReached (int progress) {
    }

    #endregion

}
}
