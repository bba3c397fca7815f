/*
 * Presents the Facebook connect prompt and handles its two outcomes. Present queues ShowView,
 * which pauses behind a snapshot, creates the dialog, keeps its view for later hiding and
 * subscribes for view events; OnViewDismiss removes the queued entry and unsubscribes. The close
 * button counts a decline toward the login incentive, while the login button hides the dialog and
 * starts a login with the default success dialog.
 */
using System;
using System.IO;
using Object = UnityEngine.Object;
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Core.API;

namespace Belsavel.Game{
public class FBLoginViewController : IViewEventSubscriber, IViewDismissSubscriber
{
    public bool showRewards;
    public int rewardAmount;

    FBLoginView _loginView;

    public FBLoginViewController ()
    {
    }

    public static void Present(FBLoginViewController controller, ViewPresentation type)
    {
        ViewPresentationManager.Instance.Push ( controller.ShowView, type, 0);
    }
    
    void ShowView()
    {
        Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();

        ViewManagerRegistry.MainViewManager.Create<Dialog>("FBConnectDialog", ( Dialog dialog ) => {
            _loginView = dialog.GetComponent<FBLoginView>();
            // Hook-up view with controller.
            _loginView.Configure( this );

            // Wire-up standard controllers
            dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>(); // Handle Android Back Clicks
            dialog.GetOrAddComponent<SnapshotRemovalBehavior>(); // Handle Snapshot Removal
            dialog.SubscribeToViewEvents( this ); // Handle View events for Pause functions

            dialog.Show ();
        });
    }

    public void OnViewDismiss( GameObject view )
    {
        if (ViewPresentationManager.Instance != null)
        {
            ViewPresentationManager.Instance.Remove( ShowView );
        }
        view.GetComponent<Dialog>().UnsubscribeToViewEvents( this );
    }

    public void CloseDialogFromButton()
    {
        AppFacebookHelper.Instance.DeclinedToConnectToFacebook();
        CloseDialog();
    }
    
    /// <summary>
    /// Uses the view stored by ShowView, so the dialog must already have been created.
    /// </summary>
    void CloseDialog()
    {
        _loginView.GetComponent<Dialog>().Hide();
    }

    public void FBLogin()
    {
        CloseDialog();
        AppFacebookHelper.Instance.Login(null);
    }
}
}
