/*
 * Queues the ViralGateCompleted dialog on the presentation manager and raises a static event when
 * that dialog is dismissed.
 */
using Belsavel.UI.Snapshotter;
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Game;

namespace Belsavel.Game.Gate
{
	public class GateCompleteDialogViewController : IViewEventSubscriber, IViewDismissSubscriber
	{
	    /// <summary>
	    /// Starts with an empty handler, so raising it never hits a null delegate when nothing has
	    /// subscribed.
	    /// </summary>
	    public static event GateCompleteDialogViewStatusDelegate OnGateCompleteDialogViewDestroy = () => { };

	    public delegate void GateCompleteDialogViewStatusDelegate();
        /// <summary>
        /// Only pushes ShowView; the dialog is created when the presentation manager runs it.
        /// </summary>
        public static void Present(GateCompleteDialogViewController controller, ViewPresentation type)
        {
            Singleton<ViewPresentationManager>.Instance.Push(controller.ShowView, type);
        }

        private void ShowView()
        {
            // The main canvas is paused behind a snapshot before the dialog is built, and the
            // SnapshotRemovalBehavior added below is attached to that dialog.
            MainCanvasSnapshotter.PauseAndDisplay();

            ViewManagerRegistry.MainViewManager.Create<Dialog>("ViralGateCompleted", (dialog) =>
            {
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                dialog.SubscribeToViewEvents(this);
                dialog.Show();
            });
        }

        /// <summary>
        /// Removes ShowView from the manager; a method-group delegate with the same target and
        /// method compares equal to the one pushed. It then unsubscribes from the dialog and raises
        /// the destroy event.
        /// </summary>
        public void OnViewDismiss(GameObject view)
        {
            if (Singleton<ViewPresentationManager>.Instance != null)
            {
                Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
            }

            view.GetComponent<Dialog>().UnsubscribeToViewEvents(this);
            OnGateCompleteDialogViewDestroy();
        }
	}
}
