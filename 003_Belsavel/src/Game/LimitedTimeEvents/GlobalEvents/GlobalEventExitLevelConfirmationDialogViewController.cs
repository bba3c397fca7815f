/*
 * Drives the exit-level confirmation dialog and acts as both its data source and its delegate. The
 * config supplies the upsell flag, the extra-moves cost and three optional callbacks. Present
 * queues ShowView. ShowView loads the dialog prefab, configures the view with this controller and
 * subscribes to its events. Each button handler hides the dialog and then invokes its callback if
 * one was given. On dismissal, ShowView is removed from the presentation queue and the event
 * subscription is dropped.
 */
namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    using Belsavel.Core;
    using Belsavel.Game;
    using Belsavel.Game.LimitedTimeEvents.GlobalEvents;
    using Belsavel.LimitedTimeEvents;
    using Belsavel.LimitedTimeEvents.GlobalEvents;
    using Belsavel.UI;
    using Belsavel.UI.Snapshotter;
    using System;
    using UnityEngine;

    /// <summary>
    /// Every callback may be null; the handlers check each one before calling it. The flag and the
    /// cost are handed to the view unchanged through ShouldShowUpsell and ExtraMovesCost.
    /// </summary>
    public class GlobalEventExitLevelConfirmationDialogViewControllerConfig
    {
        public Action confirmContinueCallback;
        public Action confirmExitCallback;
        public Action cancelCallback;
        public bool shouldShowUpsell;
        public int extraMovesCost;
    }

    public class GlobalEventExitLevelConfirmationDialogViewController : IGlobalEventExitLevelConfirmationDialogViewDelegate, IGlobalEventExitLevelConfirmationDialogViewDataSource, IViewEventSubscriber, IViewDismissSubscriber
    {
        private Dialog _dialog;
        private GlobalEventExitLevelConfirmationDialogView _view;
        private GlobalEventExitLevelConfirmationDialogViewControllerConfig _config;
        /// <summary>
        /// Filled lazily by the GlobalEvent property.
        /// </summary>
        private SpecialWorldEvent _globalEvent;
        public GlobalEventExitLevelConfirmationDialogViewController(GlobalEventExitLevelConfirmationDialogViewControllerConfig config)
        {
            _config = config;
        }

        public bool ShouldShowUpsell
        {
            get { return _config.shouldShowUpsell; }
        }

        public int ExtraMovesCost
        {
            get { return _config.extraMovesCost; }
        }

        public string EventGoalImageName
        {
            // Returns string.Empty when no suitable event is active. Otherwise it maps the event's
            // id to its goal-type image name.
            get
            {
                SpecialWorldEvent globalEvent = this.GlobalEvent;
                if (globalEvent == null)
                {
                    return string.Empty;
                }
                return AppLimitedTimeEventUtil.GlobalEventGoalTypeImageNameByEventId(globalEvent.EventId);
            }
        }

        public int AmountCollected
        {
            // Read live from the GlobalEventManager on each call, so every Refresh shows the
            // current count of points earned in this game.
            get { return Belsavel.Core.ManagedSingleton<Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventManager>.Instance.GlobalEventPointsEarnedInGame; }
        }

        public bool ShouldNotShowExitConfirmationDialog
        {
            // Reads the stored "do not show again" preference that HandleDoNotShowTogglePressed
            // writes.
            get { return GlobalEventUtils.GetShouldNotShowExitLevelConfirmationDialogValue(); }
        }

	    public SpecialWorldEvent GlobalEvent
	    {
		    get
		    {
			    // The `as` cast yields null when the active event is not a SpecialWorldEvent, so
			    // the lookup repeats on each read until it finds one. After that the found event
			    // is kept for this controller's lifetime.
			    if (_globalEvent == null)
			    {
				    _globalEvent = LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as SpecialWorldEvent;
			    }

			    return _globalEvent;
		    }
	    }

        public static void Present(GlobalEventExitLevelConfirmationDialogViewController controller, ViewPresentation type)
        {
            // View will be pushed into queue to keep from displaying over other views
            ViewPresentationManager.Instance.PushUnique<GlobalEventExitLevelConfirmationDialogViewController>(controller.ShowView, type);
        }

        private void ShowView()
        {
            // The fields _dialog and _view are set only inside this load callback. The button
            // handlers and OnViewDismiss use _dialog and depend on it having run.
            ViewManagerRegistry.MainViewManager.Create<Dialog>("GlobalEventExitLevelConfirmationDialog", delegate(Dialog dialog)
                                                                {
                                                                    _dialog = dialog;
                                                                    _view = dialog.GetComponent<GlobalEventExitLevelConfirmationDialogView>();

                                                                    GlobalEventExitLevelConfirmationDialogViewConfig viewConfig = new GlobalEventExitLevelConfirmationDialogViewConfig();
                                                                    // The controller passes itself as both roles, so the
                                                                    // view's reads and presses land on the members of
                                                                    // this class.
                                                                    viewConfig.viewDelegate = this;
                                                                    viewConfig.viewDataSource = this;
                                                                    _view.Configure(viewConfig);

                                                                    dialog.SubscribeToViewEvents(this);

                                                                    // This dialog adds the no-op back behaviour, where
                                                                    // the other dialogs in these files add the default
                                                                    // hide behaviour.
                                                                    dialog.GetOrAddComponent<AndroidBackNoOpBehavior>();
                                                                    dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                                                                    dialog.Show();
                                                                });
        }

        public void OnViewDismiss(GameObject view)
        {
            // The manager instance is checked for null before ShowView is removed from its queue.
            if (ViewPresentationManager.Instance != null)
            {
                ViewPresentationManager.Instance.Remove(ShowView);
            }
            _dialog.UnsubscribeToViewEvents(this);
        }

        public void HandleContinueGameButtonPressed()
        {
            // The dialog is hidden before the callback, so any view the callback presents does not
            // appear under a still-visible dialog.
            _dialog.Hide();

            if (_config.confirmContinueCallback != null)
            {
                _config.confirmContinueCallback();
            }
        }

        public void HandleExitGameButtonPressed()
        {
            _dialog.Hide();

            if (_config.confirmExitCallback != null)
            {
                _config.confirmExitCallback();
            }
        }

        public void HandleCancelButtonPressed()
        {
            _dialog.Hide();

            if (_config.cancelCallback != null)
            {
                _config.cancelCallback();
            }
        }

        public void HandleDoNotShowTogglePressed(bool shouldNotShowExitConfirmationDialog)
        {
            // Logs the click with the current bracket id and the goal-type id of the current
            // event, then stores the new preference.
            int bracketId = ManagedSingleton<Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventManager>.Instance.GetCurrentGlobalEventBracketId();
            GlobalEventTracker.LogGlobalEvent("GEEventStage", "GEDontShowAgainSelected", "Click", bracketId, 0, AppLimitedTimeEventUtil.GlobalEventGoalTypeIdByEventId(ManagedSingleton<Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventManager>.Instance.GetCurrentGlobalEventId()), 0, string.Empty);

            GlobalEventUtils.SetShouldNotShowExitLevelConfirmationDialogValue(shouldNotShowExitConfirmationDialog);
        }
    }

}
