/*
 * Shows a plain event-disconnect dialog that has no data of its own. Present queues ShowView.
 * ShowView shows a snapshot, creates the dialog, pauses an active game, hands this controller to
 * the dialog's view and subscribes to its events. OnViewDismiss undoes the pause and unsubscribes,
 * then removes ShowView from the presentation queue so a later Present can queue it again.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game.Rewards;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.UI;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    public class KingOfTheHillDisconnectViewController : IViewEventSubscriber, IViewDismissSubscriber
    {
        private string _dialogPrefabName = "KOHEventDisconnectDialog";

        private Dialog _dialog;
        private KingOfTheHillDisconnectView _disconnectView;

        public KingOfTheHillDisconnectViewController()
        {
        }

        public static void Present(KingOfTheHillDisconnectViewController controller, ViewPresentation type)
        {
            // PushUnique takes this controller type as its type argument, and ShowView only runs
            // when the manager reaches this entry.
            Singleton<ViewPresentationManager>.Instance.PushUnique<KingOfTheHillDisconnectViewController>(controller.ShowView, type);
        }

        private void ShowView()
        {
            Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();
            ViewManagerRegistry.MainViewManager.Create<Dialog>(_dialogPrefabName, (dialog) =>
            {
                _dialog = dialog;
                // Unpausing in OnViewDismiss checks the same condition, so a game paused here is
                // resumed there.
                if (Singleton<ApplicationController>.Instance.IsGameActive())
                {
                    Singleton<AppGameController>.Instance.SetPaused(true);
                }

                _disconnectView = dialog.gameObject.GetComponent<KingOfTheHillDisconnectView>();
                _disconnectView.Configure(this);

                _dialog.SubscribeToViewEvents(this);
                _dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                _dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                _dialog.Show();
            });
        }

        public void OnViewDismiss(UnityEngine.GameObject view)
        {
            if (Singleton<ApplicationController>.Instance.IsGameActive())
            {
                Singleton<AppGameController>.Instance.SetPaused(false);
            }

            _dialog.UnsubscribeToViewEvents(this);
            // The manager is checked for null before removal, since dismissal can run when no
            // presentation manager instance exists.
            if (Singleton<ViewPresentationManager>.Instance != null)
            {
                Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
            }
        }
    }
}
