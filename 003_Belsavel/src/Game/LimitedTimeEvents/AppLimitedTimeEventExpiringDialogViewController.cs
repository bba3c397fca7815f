/*
 * Shows the "event expiring soon" dialog for a limited-time event through the presentation queue.
 * Present queues ShowView in the background. When run, ShowView bails out if dialogs can't be
 * shown; otherwise it loads the event's expiring prefab or the default one, configures
 * AppLimitedTimeEventExpiringDialogView and subscribes to the dialog. Finishing the show reports
 * the almost-expired dialog as seen, the main button hides it and reports OK, and dismissal clears
 * the queue entry and unsubscribes.
 */
using UnityEngine;

using Belsavel.LimitedTimeEvents;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game.UI;
using Belsavel.UI.Snapshotter;

namespace Belsavel.Game.LimitedTimeEvents
{
    public class AppLimitedTimeEventExpiringDialogViewController : IViewEventSubscriber, IViewShowEndSubscriber, IViewDismissSubscriber
    {
        // Events
        private SpecialWorldEvent _limitedTimeEvent;

        // References
        private Dialog _dialog;

        public AppLimitedTimeEventExpiringDialogViewController(ILimitedTimeEvent myEvent)
        {
            // Any event that is not a SpecialWorldEvent leaves this null, to be filled later by
            // the LimitedTimeEvent property.
            _limitedTimeEvent = myEvent as SpecialWorldEvent;
        }

        public SpecialWorldEvent LimitedTimeEvent
        {
            get
            {
                if (_limitedTimeEvent == null)
                {
                    // Falls back once to the manager's active event the user can join and keeps
                    // it.
                    _limitedTimeEvent = LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as SpecialWorldEvent;
                }
                return _limitedTimeEvent;
            }
        }

        public static void Present(AppLimitedTimeEventExpiringDialogViewController controller)
        {
            var operation = new LimitedTimeEventsPresentExpiringViewAction<AppLimitedTimeEventExpiringDialogViewController>(controller.ShowView);
            // The queued action wraps only ShowView; loading waits until the queue runs it.
            ViewPresentationManager.Instance.Push(operation, ViewPresentation.Background);
        }

        private void ShowView()
        {
            // When the game can't present dialogs, the entry is dropped and no "seen" report is
            // sent.
            if (!AppLimitedTimeEventUtil.IsPresentableStateForDialogs())
            {
                RemoveDialogEarly();
                return;
            }

            MainCanvasSnapshotter.PauseAndDisplay();

            string prefabName = "LimitedTimeEventExpiringDialog";
            // Uses the field as it is, so an event must be present by this point.
            if (_limitedTimeEvent.EventExpiringDialogPrefabName != null)
            {
                prefabName = _limitedTimeEvent.EventExpiringDialogPrefabName;
            }

            // Load dialog
            ViewManagerRegistry.MainViewManager.Create<Dialog>(prefabName, (dialog) => 
            {
                _dialog = dialog;

                var view = dialog.gameObject.GetComponent<AppLimitedTimeEventExpiringDialogView>();
                view.Configure(this);
                // Must happen before Show so that OnViewShowEnd and OnViewDismiss arrive here.
                dialog.SubscribeToViewEvents(this);

                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent<SnapshotRemovalBehavior>();

                dialog.Show();
            });
        }

        public void OnViewShowEnd(GameObject view)
        {
            LimitedTimeEventManagerLocator.GetManager().OnEventAlmostExpiredDialogSeen(_limitedTimeEvent);
        }

        public void OnViewDismiss(GameObject view)
        {
            // Removal is keyed by the same ShowView delegate that Present queued.
            ViewPresentationManager.Instance.Remove(ShowView);
            _dialog.UnsubscribeToViewEvents(this);
        }
        
        /// <summary>
        /// Only removes the queue entry; nothing is reported.
        /// </summary>
        private void RemoveDialogEarly()
        {
            ViewPresentationManager.Instance.Remove(ShowView);
        }


        public void PressedMainButton()
        {
            _dialog.Hide();
            // Reported after Hide is called, whatever the event type.
            LimitedTimeEventManagerLocator.GetManager().OnEventNoticeOKButtonPressed(_limitedTimeEvent);
        }
    }
}
