/*
 * Shows the unlimited-lives follow-up dialog, which the prizes controller presents after its own
 * dialog closes. The constructor links itself into the config so the view can call back. ShowView
 * snapshots the main canvas, then creates, configures and shows the dialog. Closing the dialog
 * removes the queued ShowView, runs the dismiss callback carried over from the prizes dialog, and
 * unsubscribes from the dialog's events.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Puzzle;

namespace Belsavel.Game.ReplayEvent.UI
{
    public class ReplayEventPrizeUnlimitedLivesViewController : IViewEventSubscriber, IViewDismissSubscriber
    {
        ReplayEventPrizeUnlimitedLivesViewConfig _config;
        Dialog _dialog;

        public ReplayEventPrizeUnlimitedLivesViewController(ReplayEventPrizeUnlimitedLivesViewConfig config)
        {
            _config = config;
            // The view reaches this controller through the config. This assignment must happen
            // before Configure is called.
            _config.controller = this;
        }

        public static void Present(ReplayEventPrizeUnlimitedLivesViewController controller, ViewPresentation type)
        {
            Singleton<ViewPresentationManager>.Instance.Push(controller.ShowView, type);
        }

        void ShowView()
        {
            // The paused snapshot stays behind the dialog. SnapshotRemovalBehavior is added to the
            // same dialog below.
            Belsavel.UI.Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();

            Belsavel.UI.ViewManager viewManager = ViewManagerRegistry.MainViewManager;
            viewManager.Create<Dialog>(
                "ContentReplayRewardUnlimitedLivesDialog",
                delegate(Dialog dialog)
                {
                    _dialog = dialog;

                    ReplayEventPrizeUnlimitedLivesView view = dialog.gameObject.GetComponent<ReplayEventPrizeUnlimitedLivesView>();
                    view.Configure(_config);

                    dialog.SubscribeToViewEvents(this);
                    dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                    dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                    dialog.Show();
                }
            );
        }

        public void OnViewDismiss(GameObject view)
        {
            // The singleton can already be gone, for example during teardown, so it is checked
            // before ShowView is removed from the queue.
            if (Singleton<ViewPresentationManager>.Instance != null)
            {
                Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
            }

            // This is the callback the prizes dialog handed over. It fires here, not there,
            // whenever an unlimited-lives reward was shown.
            if (_config.dismissCallback != null)
            {
                _config.dismissCallback();
            }

            _dialog.UnsubscribeToViewEvents(this);
        }

        /// <summary>
        /// This only hides the dialog. Cleanup and the callback happen in OnViewDismiss.
        /// </summary>
        public void OnMainButtonPressed()
        {
            _dialog.Hide();
        }
    };
};
