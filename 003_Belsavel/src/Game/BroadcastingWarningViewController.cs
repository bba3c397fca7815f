/*
 * Shows the broadcasting warning dialog through the presentation queue and reports the user's
 * choice to its delegate. ShowView pauses and displays a main-canvas snapshot, creates the dialog,
 * points the view back at this controller and subscribes to view events. Confirm or decline
 * records the answer and hides the dialog. The answer reaches the delegate only in OnViewDismiss,
 * after the dialog has gone.
 */
namespace Belsavel.Game
{
    using UnityEngine;
    using Belsavel.UI;
    using Belsavel.Core;

    public class BroadcastingWarningViewController : IBroadcastingWarningViewDelegate, IViewEventSubscriber, IViewDismissSubscriber
    {
        private BroadcastingWarningView _view;
        private IBroadcastingWarningViewControllerDelegate _delegate;
        /// <summary>
        /// Defaults to false, so a dismissal that comes without either button press reports false.
        /// </summary>
        private bool _accepted;

        public BroadcastingWarningViewController(IBroadcastingWarningViewControllerDelegate viewControllerDelegate)
        {
            _delegate = viewControllerDelegate;
        }

        public static void Present(BroadcastingWarningViewController controller, ViewPresentation type)
        {
            ViewPresentationManager.Instance.Push(controller.ShowView, type);
        }

        private void ShowView()
        {
            Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();

            ViewManagerRegistry.MainViewManager.Create<Dialog>("BroadcastingWarningDialog", (reusableDialog) => {
                _view = reusableDialog.GetComponent<BroadcastingWarningView>();
                _view.Configure(this);

                reusableDialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                reusableDialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                reusableDialog.SubscribeToViewEvents(this);
                reusableDialog.Show();
            });
        }

        public void Dismiss()
        {
            if (_view != null) {
                _view.GetComponent<Dialog>().Hide();
                _view = null;
            }
        }
        
        public void OnViewDismiss(GameObject view)
        {
            // Drops this controller's ShowView from the presentation manager and unsubscribes
            // before the delegate is told the result.
            ViewPresentationManager.Instance.Remove(ShowView);
            var dialog = view.GetComponent<Dialog>();
            dialog.UnsubscribeToViewEvents(this);
            _delegate.OnBroadcastingWarningDialogClosed(_accepted);
        }
        
        public void OnConfirmButtonPressed()
        {
            _accepted = true;
            Dismiss();
        }

        public void OnDeclineButtonPressed()
        {
            _accepted = false;
            Dismiss();
        }
    }
}
