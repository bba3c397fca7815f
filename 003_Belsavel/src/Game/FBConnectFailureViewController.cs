/*
 * Queues and shows the Facebook connect-failure dialog and handles its retry. Present pushes
 * ShowView onto the presentation queue; ShowView pauses behind a snapshot, creates the dialog,
 * links its view back to this controller and subscribes for view events, and OnViewDismiss removes
 * the queued entry and unsubscribes. Retry hides the dialog and starts a new login.
 */
using System.IO;
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;

namespace Belsavel.Game{
public class FBConnectFailureViewController : IViewEventSubscriber, IViewDismissSubscriber
{
    Dialog _fbConnectFailureDialog;

    
    public FBConnectFailureViewController()
    {
    }

    public static void Present(FBConnectFailureViewController controller, ViewPresentation type)
    {
        ViewPresentationManager.Instance.Push( controller.ShowView, type, 0 );
    }
    
    void ShowView()
    {
        Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();

        ViewManagerRegistry.MainViewManager.Create<Dialog>("FBConnectFailedDialog", ( Dialog dialog ) => {
            _fbConnectFailureDialog = dialog;
            // Hook-up view with controller.
            var view = dialog.GetComponent<FBConnectFailureView>();
            view.Configure( this );

            // Wire-up standard controllers
            dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>(); // Handle Android Back Clicks
            dialog.GetOrAddComponent<SnapshotRemovalBehavior>(); // Handle Snapshot Removal
            dialog.SubscribeToViewEvents( this ); // Handle View events for Pause functions
        
            _fbConnectFailureDialog.Show();});//do not hide loading overlay
    }

    public void OnViewDismiss( GameObject view )
    {
        if (ViewPresentationManager.Instance != null)
        {
            ViewPresentationManager.Instance.Remove( ShowView );
        }
        view.GetComponent<Dialog>().UnsubscribeToViewEvents( this );
    }

    /// <summary>
    /// _fbConnectFailureDialog is set only in the Create callback, so the dialog must exist;
    /// Login(null) then uses the default success dialog.
    /// </summary>
    public void ShowFBLogin()
    {
        _fbConnectFailureDialog.Hide();
        AppFacebookHelper.Instance.Login(null);
    }
}
}
