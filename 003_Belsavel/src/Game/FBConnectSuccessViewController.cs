/*
 * Presents the Facebook connect-success dialog. Set showRewards and rewardAmount before Present,
 * since the view reads them once in Configure. Present queues ShowView; ShowView pauses behind a
 * snapshot, creates the dialog, configures the view and subscribes for view events, and
 * OnViewDismiss removes the queued entry and unsubscribes.
 */
using Belsavel.UI;
using Belsavel.Core;

namespace Belsavel.Game{
public class FBConnectSuccessViewController : IViewEventSubscriber, IViewDismissSubscriber
{
    public bool showRewards;
    public int rewardAmount;

    public FBConnectSuccessViewController ()
    {
    }

    public static void Present (FBConnectSuccessViewController controller, ViewPresentation type)
    {
        ViewPresentationManager.Instance.Push( controller.ShowView, type, 0 );
    }

    void ShowView ()
    {
        Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();

        ViewManagerRegistry.MainViewManager.Create<Dialog> ("FBConnectSuccessDialog", (Dialog dialog) => {
            // Hook-up view with controller.
            var view = dialog.GetComponent<FBConnectSuccessView> ();
            view.Configure (this);
            
            // Wire-up standard controllers
            dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior> (); // Handle Android Back Clicks
            dialog.GetOrAddComponent<SnapshotRemovalBehavior> (); // Handle Snapshot Removal
            dialog.SubscribeToViewEvents (this); // Handle View events for Pause functions
            
            dialog.Show ();
        });
    }

    /// <summary>
    /// Removal is skipped when the presentation manager no longer exists; the unsubscribe still
    /// runs.
    /// </summary>
    public void OnViewDismiss( UnityEngine.GameObject view )
    {
        if (ViewPresentationManager.Instance != null)
        {
            ViewPresentationManager.Instance.Remove( ShowView );
        }
        view.GetComponent<Dialog>().UnsubscribeToViewEvents( this );
    }
}
}
