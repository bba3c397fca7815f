/*
 * Shows the completion dialog for a special-world event and hands its reward list to the reward
 * strip. Present queues ShowView as a background presentation. ShowView freezes the main canvas
 * behind a snapshot, creates the dialog, passes this controller to the dialog view, subscribes to
 * view events and shows it. At show end the manager is told the dialog was seen. On dismiss the
 * queued ShowView entry and the subscription are removed. The main button hides the dialog and
 * asks the manager to collect rewards. The dialog view calls PresentRewards once it has finished
 * showing.
 */
using Engine.Foundation.Localization;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.LimitedTimeEvents;
using Belsavel.Game.LimitedTimeEvents;
using Belsavel.Game.Items;
using Belsavel.Items;
using Belsavel.Game.UI;
using Belsavel.Game.UI.Audio;
using Belsavel.UI;
using Belsavel.UI.Audio;
using Belsavel.Puzzle;

namespace Belsavel.Game.LimitedTimeEvents
{
    public class AppLimitedTimeEventCompleteDialogViewController : IViewEventSubscriber, IViewShowEndSubscriber, IViewDismissSubscriber
    {
        private SpecialWorldEvent           _limitedTimeEvent; 
        private Dialog                      _dialog;
        private AppLimitedTimeEventCompletedRewardsCollectionViewController _collectionViewController;

        public AppLimitedTimeEventCompleteDialogViewController(ILimitedTimeEvent myEvent)
        {
            // The `as` cast leaves the field null for any event that is not a SpecialWorldEvent,
            // and the LimitedTimeEvent property then fills it lazily.
            _limitedTimeEvent = myEvent as SpecialWorldEvent;
        }

        /// <summary>
        /// Falls back to the manager's active participable event and caches it. OnViewShowEnd and
        /// PressedMainButton read the field directly, so they see that fallback only after this
        /// getter has run; the dialog view's Configure runs it before the dialog is shown.
        /// </summary>
        public SpecialWorldEvent LimitedTimeEvent
        {
            get
            {
                if (_limitedTimeEvent == null)
                {
                    _limitedTimeEvent =  LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as SpecialWorldEvent;
                }
                return _limitedTimeEvent;
            }
        }

        public static void Present(AppLimitedTimeEventCompleteDialogViewController controller)
        {
            LimitedTimeEventsPresentCompleteViewAction<AppLimitedTimeEventCompleteDialogViewController> presentAction = new LimitedTimeEventsPresentCompleteViewAction<AppLimitedTimeEventCompleteDialogViewController>(controller.ShowView);
            // Pushes a delegate to ShowView rather than showing at once. OnViewDismiss later
            // removes the entry by that same ShowView delegate.
            ViewPresentationManager.Instance.Push(presentAction, ViewPresentation.Background);
        }

        private void ShowView()
        {
            Belsavel.UI.Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();
            ViewManagerRegistry.MainViewManager.Create<Dialog>("LimitedTimeEventCompletedDialog", dialog =>
                                                               {
                _dialog = dialog;
             
                AppLimitedTimeEventCompletedDialogView dialogView = dialog.gameObject.GetComponent<Belsavel.Game.UI.AppLimitedTimeEventCompletedDialogView>();
                // Configure runs before Show, so text, images and the button label are already set
                // when the dialog appears.
                dialogView.Configure(this);
                
                dialog.SubscribeToViewEvents(this); 
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                dialog.Show();
            });
        }

        public void OnViewShowEnd(UnityEngine.GameObject view) 
        {
            LimitedTimeEventManagerLocator.GetManager().OnEventCompleteDialogSeen(_limitedTimeEvent);
        }

        public void OnViewDismiss(UnityEngine.GameObject view)
        {
            // Removes the queued ShowView entry so the presentation manager no longer holds this
            // dialog, then stops receiving its view events.
            ViewPresentationManager.Instance.Remove(ShowView);
            _dialog.UnsubscribeToViewEvents(this);
        }

        public void PressedMainButton()
        {
            _dialog.Hide();
            // Collects by the cached event's id after the hide has started, so collecting does not
            // wait for the dialog to close.
            LimitedTimeEventManagerLocator.GetManager().CollectEventCompletedRewards(_limitedTimeEvent.EventId);
        }

        public void PresentRewards(AppLimitedTimeEventCompletedRewardsCollectionView collectionView)
        {
            // With no rewards, the collection view is never configured and stays empty.
            if (LimitedTimeEvent.HasRewards())
            {
                _collectionViewController = new AppLimitedTimeEventCompletedRewardsCollectionViewController(LimitedTimeEvent.RewardsMessage, collectionView);
                AppLimitedTimeEventCompletedRewardsCollectionViewController.Present(_collectionViewController);
            }
        }
    }
}
