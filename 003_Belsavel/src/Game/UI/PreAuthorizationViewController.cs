/*
 * Drives the pre-authorization dialog. Each Present overload records whether the view presentation
 * manager stacks the dialog and may store accept and close callbacks. It then either shows the
 * view at once or pushes ShowView to the manager. ShowView creates the dialog, configures its view
 * with this controller and subscribes to its events. The view's buttons call SetDeviceToken or
 * CloseDialog, which hide the dialog and run the matching callback. OnViewDismiss removes ShowView
 * from the manager and unsubscribes.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game.UI;
using System;

namespace Belsavel.Game.UI
{
public class PreAuthorizationViewController : IViewEventSubscriber,
    IViewDismissSubscriber
{
    // System.Action takes in no parameter and has no return value.
    Action _onAcceptNotifications = () => {
        // No-op to avoid having to do a null check when using it.
    };
    Action _onCloseNotifications = () => {
        // No-op to avoid having to do a null check when using it.
    };
    Dialog _dialog;
    /// <summary>
    /// Set by every Present overload before ShowView runs. It decides whether a snapshot is
    /// displayed and whether dismissal removes ShowView from the manager.
    /// </summary>
    bool _usingViewPresenter;

    public static void Present(
        PreAuthorizationViewController controller,
        ViewPresentation type
    )
    {
        controller._usingViewPresenter = true;

        ViewPresentationManager.Instance.Push(
            controller.ShowView, type);
    }

    public static void Present(
        PreAuthorizationViewController controller,
        ViewPresentation type,
        Action onAccept,
        Action onClose)
    {
        controller._usingViewPresenter = true;
        // Null callbacks replace the no-op defaults and would throw when invoked.
        controller._onAcceptNotifications = onAccept;
        controller._onCloseNotifications = onClose;

        ViewPresentationManager.Instance.Push(
            controller.ShowView, type);
    }

    public static void PresentWithoutViewPresentation(
        PreAuthorizationViewController controller
    )
    {
        controller._usingViewPresenter = false;
        controller.ShowView();
    }

    public static void PresentWithoutViewPresentation(
        PreAuthorizationViewController controller,
        Action onAccept,
        Action onClose)
    {
        controller._usingViewPresenter = false;
        controller._onAcceptNotifications = onAccept;
        controller._onCloseNotifications = onClose;

        controller.ShowView();
    }

    // This should not be invoked directly. Instead use a Present() method to
    // allow for correct stacking of alerts.
    void ShowView()
    {
        if(_usingViewPresenter)
        {
            Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();
        }
        ViewManagerRegistry.MainViewManager.Create<Dialog>(
            "PreAuthorizationDialog",
            (Dialog dialog) => {
                // _dialog is set only when creation completes, so SetDeviceToken, CloseDialog and
                // OnViewDismiss depend on this callback having run.
                _dialog = dialog;
                var view = dialog.gameObject.GetComponent<PreAuthorizationView>();
                view.Configure(this);

                dialog.SubscribeToViewEvents(this);
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent<SnapshotRemovalBehavior>();

                dialog.Show();
            });
    }

    public void SetDeviceToken()
    {
        PushNotificationManager.Instance.SetDeviceToken();
        _dialog.Hide();

        _onAcceptNotifications();
    }

    public void CloseDialog()
    {
        _dialog.Hide();

        _onCloseNotifications();
    }

    public void OnViewDismiss(GameObject view)
    {
        if (_usingViewPresenter && (ViewPresentationManager.Instance != null)) {
            // Passes the same ShowView method group that Present pushed; delegates on the same
            // instance and method compare equal.
            ViewPresentationManager.Instance.Remove(ShowView);
        }

        _dialog.UnsubscribeToViewEvents(this);
    }
}
}
