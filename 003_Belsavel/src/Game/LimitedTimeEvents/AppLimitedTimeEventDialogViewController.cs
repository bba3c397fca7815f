/*
 * Shows the event-start dialog (intro or main notice) for a limited-time event through the shared
 * presentation queue. Present queues ShowView. When the queue runs it, ShowView either drops out
 * early or loads the dialog prefab, configures the view with this controller and subscribes to the
 * dialog's events. The dialogState chosen at construction decides which "seen" callback the event
 * manager gets once the dialog has shown. The view calls PressedMainButton, which logs tracking,
 * hides the dialog and hands off to the next step depending on the kind of event.
 */
using System.Runtime.InteropServices;
using UnityEngine;

using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using Belsavel.Game.UI;
using Belsavel.LimitedTimeEvents.GlobalEvents;

namespace Belsavel.Game.LimitedTimeEvents
{
    public class AppLimitedTimeEventDialogViewController : IViewEventSubscriber, IViewShowEndSubscriber, IViewDismissSubscriber
    {
        // Events
        private SpecialWorldEvent _limitedTimeEvent;

        // References
        private Dialog _dialog;

        // State tracking
        public LimitedTimeEventNoticeType dialogState;
        /// <summary>
        /// Set only by Present with ForceDisplay; it lets ShowView go ahead while the player is in
        /// a special world.
        /// </summary>
        private bool _forceShow;

        public AppLimitedTimeEventDialogViewController(ILimitedTimeEvent myEvent, LimitedTimeEventNoticeType noticeType)
        {
            // The 'as' cast gives null instead of throwing for other event types, and ShowView
            // then drops the dialog early.
            _limitedTimeEvent = myEvent as SpecialWorldEvent;
            dialogState = noticeType;
        }

        public SpecialWorldEvent LimitedTimeEvent
        {
            get
            {
                // Falls back to the manager's active event the user can join and caches it in the
                // field, so later reads of the field see that same object.
                if (_limitedTimeEvent == null)
                {
                    _limitedTimeEvent = LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as SpecialWorldEvent;
                }
                return _limitedTimeEvent;
            }
        }
        
        /// <summary>
        /// Optional together with DefaultParameterValue makes Background the value when a caller
        /// leaves out the type argument.
        /// </summary>
        public static void Present(AppLimitedTimeEventDialogViewController controller, [System.Runtime.InteropServices.Optional] [DefaultParameterValue(ViewPresentation.Background)]ViewPresentation type)
        {
            // Only the ShowView delegate is queued; nothing is loaded until the presentation
            // manager runs the operation.
            var operation = new LimitedTimeEventsPresentViewAction<AppLimitedTimeEventDialogViewController>(controller.ShowView);

            if (type == ViewPresentation.ForceDisplay)
            {
                // this will display a dialog even in sandbox
                controller._forceShow = true;
            }
            // Must come after _forceShow is set, because ShowView reads that flag when the queued
            // operation runs.
            ViewPresentationManager.Instance.Push(operation, type);
        }

        private void ShowView()
        {
            // Bails out when dialogs can't be shown now, when the player is in a special world and
            // display was not forced, or when there is no event or it has expired. A ForceDisplay
            // push made inside a special world passes the second test.
            if (!AppLimitedTimeEventUtil.IsPresentableStateForDialogs() ||
                (AppLimitedTimeEventUtil.IsInSpecialWorld() && !_forceShow) ||
                (_limitedTimeEvent == null || _limitedTimeEvent.IsExpiredEvent()))
            {
                // A skipped main dialog is still reported as seen, and its queue entry is removed.
                RemoveDialogEarly();
                return;
            }

            Belsavel.UI.Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();

            string prefabName = "LimitedTimeEventDialog";
            // An event can name its own prefab; a null name keeps the default.
            if (_limitedTimeEvent.EventStartDialogPrefabName != null)
            {
                prefabName = _limitedTimeEvent.EventStartDialogPrefabName;
            }

            // Load dialog
            ViewManagerRegistry.MainViewManager.Create<Dialog>(prefabName, (dialog) => 
            {
                _dialog = dialog;

                var view = dialog.gameObject.GetComponent<AppLimitedTimeEventDialogView>();
                // Configure reads LimitedTimeEvent and CharacterImageName back from this
                // controller.
                view.Configure(this);
                dialog.SubscribeToViewEvents(this);

                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent<SnapshotRemovalBehavior>();

                dialog.Show();
            });
        }

        /// <summary>
        /// Runs when the dialog finishes showing and reports the notice that matches dialogState;
        /// other notice types report nothing.
        /// </summary>
        public void OnViewShowEnd(GameObject view)
        {
            if(dialogState == LimitedTimeEventNoticeType.EventNoticeTypeIntro)
            {
                LimitedTimeEventManagerLocator.GetManager().OnEventIntroDialogSeen(_limitedTimeEvent);
            }

            if (dialogState == LimitedTimeEventNoticeType.EventNoticeTypeMainDialog)
            {
                LimitedTimeEventManagerLocator.GetManager().OnEventMainDialogSeen(_limitedTimeEvent);
            }
        }

        /// <summary>
        /// Goes through the LimitedTimeEvent property, so a null field is filled from the manager
        /// before EventId is read.
        /// </summary>
        public void OnViewDismiss(GameObject view)
        {
            // KOH MOTD dialog seen dismissed
            if (AppLimitedTimeEventUtil.IsKingOfTheHillEventByEventId(LimitedTimeEvent.EventId))
            {
                // For a King of the Hill event, closing the dialog may start the world-map
                // tutorial.
                Belsavel.Core.ManagedSingleton<KingOfTheHillEventManager>.Instance.ShowKingOfTheHillWorldMapTutorialIfNecessary();
            }

            // GE MOTD dialog seen dismissed
            if (AppLimitedTimeEventUtil.IsGlobalEventActive())
            {
                // Logs the dismissal with the current bracket and goal type; the zeros and the
                // empty string fill the remaining tracking arguments.
                var goalTypeId = AppLimitedTimeEventUtil.GlobalEventGoalTypeIdByEventId(Core.ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventId());
                Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventTracker.LogGlobalEvent(
                    "MOTD", "GEMOTDPromoDialog", "Dismiss",
                    Belsavel.Core.ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventBracketId(),
                    0,
                    goalTypeId,
                    0L,
                    string.Empty);
            }

            // Removal is keyed by the same ShowView delegate that Present queued.
            ViewPresentationManager.Instance.Remove(ShowView);

            // Unsubscribing comes last, after the work above has run.
            _dialog.UnsubscribeToViewEvents(this);
        }

        /// <summary>
        /// Called from AppLimitedTimeEventDialogView.OnMainButtonPressed. Both logging blocks test
        /// which event types are active right now, not this dialog's event, so both can fire.
        /// </summary>
        public void PressedMainButton()
        {
            // KOH MOTD dialog seen click for all users to tutorial that has not done the tutorial
            if (AppLimitedTimeEventUtil.IsKingOfTheHillEventActive())
            {
                KingOfTheHillTracker.LogKingOfTheHill(
                    "MOTD",                                                             // source
                    "KohMOTDPromoDialog",                                               // from
                    -1,									                                // track
                    "Click",                                                            // action
                    0, 0, 0, 0L, string.Empty);
            }

            // GE MOTD dialog seen click for all users to actually click Okay
            if (AppLimitedTimeEventUtil.IsGlobalEventActive())
            {
                int bracketId = Core.ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventBracketId();
                var goalTypeId = AppLimitedTimeEventUtil.GlobalEventGoalTypeIdByEventId(Core.ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventId());
                Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventTracker.LogGlobalEvent(
                    "MOTD", "GEMOTDPromoDialog", "Click", bracketId, 0, goalTypeId, 0L, string.Empty);
            }

            // Hiding starts before the follow-up step below.
            _dialog.Hide();

            // A global event goes straight to its own dialog. Any other event reports the OK
            // press, unless the King of the Hill world-map tutorial is due; in that case
            // OnEventNoticeOKButtonPressed is skipped.
            if (AppLimitedTimeEventUtil.IsGlobalEventByEventId(LimitedTimeEvent.EventId))
            {
                Core.ManagedSingleton<GlobalEventManager>.Instance.ShowGlobalEventDialog();
            }
            else
            {
                if (Core.ManagedSingleton<KingOfTheHillEventManager>.Instance.ShouldShowKingOfTheHillWorldMapTutorial() == false)
                {
                    LimitedTimeEventManagerLocator.GetManager().OnEventNoticeOKButtonPressed(_limitedTimeEvent);
                }
            }
        }

        /// <summary>
        /// The view loads this sprite and skips it when the name is null or empty.
        /// </summary>
        public string CharacterImageName
        {
            get { return LimitedTimeEvent.KohCharacterImageName; }
        }

        /// <summary>
        /// Unlike OnViewShowEnd, an intro notice that is skipped here is not reported as seen.
        /// </summary>
        private void RemoveDialogEarly()
        {
            if(dialogState == LimitedTimeEventNoticeType.EventNoticeTypeMainDialog)
            {
                LimitedTimeEventManagerLocator.GetManager().OnEventMainDialogSeen(_limitedTimeEvent);
            }

            ViewPresentationManager.Instance.Remove(ShowView);
        }
    }
}
