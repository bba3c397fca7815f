/*
 * Shows the global-event piece collecting animation and feeds it the latest collected points.
 * Present queues ShowView. ShowView configures the view with this controller, makes the Android
 * back button do nothing, shows the view and only then subscribes to the points-collected event.
 * Each collected event stores the points and multiplier and refreshes the view, which reads them
 * back through this data source. Dismiss hides the view, and OnViewDismiss undoes the queueing,
 * the view subscription and the event listener.
 */
using UnityEngine;
using Belsavel.Game;
using Belsavel.Game.LimitedTimeEvents.GlobalEvents;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
public class GlobalEventPieceCollectingAnimationViewController : IGlobalEventPieceCollectingAnimationViewDataSource, IGlobalEventPieceCollectingAnimationViewDelegate, IViewEventSubscriber, IViewDismissSubscriber {

    #region Properties

    public string EventGoalImageName {
        get {
            return AppLimitedTimeEventUtil.GlobalEventGoalTypeImageNameByEventId (this.GlobalEvent.EventId);
        }
    }

    public int Points {
        get {
            return _points;
        }

        private set {
            _points = value;
        }
    }

    public int Multiplier {
        get {
            return _multiplier;
        }

        private set {
            _multiplier = value;
        }
    }

    #endregion

    private ReusableView _reusableView;
    private GlobalEventPieceCollectingAnimationView _view;
    private int _points;
    /// <summary>
    /// Starts at 1, so before any points are collected the view shows no multiplier text and sets
    /// up no counting tween.
    /// </summary>
    private int _multiplier = 1;
    private SpecialWorldEvent _globalEvent;

    /// <summary>
    /// Looked up lazily and cached only when the active event is a SpecialWorldEvent; otherwise the
    /// lookup repeats on each read.
    /// </summary>
    public SpecialWorldEvent GlobalEvent {
        get {
            if (this._globalEvent == null) {
                this._globalEvent = LimitedTimeEventManagerLocator.GetManager ().ActiveEventUserCanParticipateIn () as SpecialWorldEvent;
            }

            return this._globalEvent;
        }
    }

    #region Public Methods

    public static void Present (GlobalEventPieceCollectingAnimationViewController controller, ViewPresentation type) {
        Singleton<ViewPresentationManager>.Instance.PushUnique<GlobalEventPieceCollectingAnimationViewController> (controller.ShowView, type);
    }

    #endregion

    #region Private Methods
    private void ShowView () {
        ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableView> ("GlobalEventPieceCollectingAnimation", delegate (ReusableView reusableView) {
            _reusableView = reusableView;
            _view = reusableView.GetComponent<GlobalEventPieceCollectingAnimationView> ();
            _view.Configure (new GlobalEventPieceCollectingAnimationViewConfig () {
                dataSource = this,
                    viewDelegate = this
            });
            reusableView.GetOrAddComponent<AndroidBackNoOpBehavior> ();
            reusableView.SubscribeToViewEvents (this);
            reusableView.Show ();
            AddListeners ();
        });
    }

    /// <summary>
    /// Does nothing until ShowView has run, because the reusable view is assigned only there.
    /// </summary>
    public void Dismiss () {
        if (_reusableView != null) {
            _reusableView.Hide ();
        }
    }

    private void AddListeners () {
        AppGlobalEventDelegate.OnGlobalEventPointsCollected += OnGlobalEventPointsCollected;
    }

    private void RemoveListeners () {
        AppGlobalEventDelegate.OnGlobalEventPointsCollected -= OnGlobalEventPointsCollected;
    }

    public void OnViewDismiss (GameObject view) {
        Singleton<ViewPresentationManager>.Instance.Remove (ShowView);
        _reusableView.UnsubscribeToViewEvents (this);
        RemoveListeners ();
    }

    /// <summary>
    /// The values are stored before Refresh because the view reads them back through Points and
    /// Multiplier.
    /// </summary>
    private void OnGlobalEventPointsCollected (int points, int multiplier) {
        Points = points;
        Multiplier = multiplier;
        _view.Refresh ();
    }

    /// <summary>
    /// Clears the game controller's queued flag for this animation; the view itself stays shown
    /// until Dismiss hides it.
    /// </summary>
    public void OnAnimationFinished () {
        Singleton<AppGameController>.Instance.GlobalEventCollectAnimationQueued = false;
    }

    #endregion

}
}
