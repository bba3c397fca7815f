/*
 * Shows a quest's collection-complete dialog through the shared presentation queue: Present pushes
 * ShowView, which pauses on a main-canvas snapshot, creates the dialog, configures it with the
 * quest's favor points and subscribes this controller. OnViewDismiss then drops the queued action
 * and unsubscribes, relying on _dialog having been set during creation.
 */
using Belsavel.Quests;
using Belsavel.UI;
using Belsavel.Quests.UI;
using Belsavel.Game.UI;
using Belsavel.Core;

using UnityEngine;


namespace Belsavel.Game
{
    public class CollectionCompleteViewController : IViewEventSubscriber, IViewDismissSubscriber
    {
        Quest _quest;
        Dialog _dialog;

        public CollectionCompleteViewController(Quest quest)
        {
            _quest = quest;
        }

        static public void Present(CollectionCompleteViewController controller, ViewPresentation type)
        {
            // The dialog is built only when the manager runs this action, not at the moment
            // Present is called.
            ViewPresentationManager.Instance.Push(new QuestPresentViewAction(controller.ShowView, controller._quest), type);
        }

        private void ShowView()
        {
            Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();
            ViewManagerRegistry.MainViewManager.Create<Dialog>("CollectionCompleteDialog",
                delegate(Dialog dialog)
                {
                    _dialog = dialog;
                    var config = new CollectionCompleteViewConfig() { controller = this, rewardAmount = _quest.FavorPoints };
                    var collectionCompleteView = dialog.GetComponent<CollectionCompleteView>();
                    collectionCompleteView.Configure(config);
                    dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                    dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                    // Registers this controller, which implements the dismiss callback, for the
                    // dialog's events.
                    _dialog.SubscribeToViewEvents(this);
                    _dialog.Show();
                });
        }

        public void OnViewDismiss(GameObject view)
        {
            if (ViewPresentationManager.Instance != null)
            {
                // Removes by the same ShowView delegate that Present pushed.
                ViewPresentationManager.Instance.Remove(ShowView);
            }
            _dialog.UnsubscribeToViewEvents(this);
        }
    }
}
