using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game.UI;
using System;

public class PreAuthorizationSettingViewController : IViewEventSubscriber,
    IViewDismissSubscriber
{
    const string _preAuthorizationSettingAvailable = "Click below to open device settings and change notifications to the ON state.";
    const string _preAuthorizationSettingUnavailable = "To get notifications, you need to enable them in the device settings. Go to Settings>Notifications Center> Bakery Story2";

    // System.Action takes in no parameter and has no return value.
    Action _onDismiss = () => {
        // No-op to avoid having to do a null check when using it.
    };
    Dialog _dialog;
    bool _usingViewPresenter;

    // |onAccept| and |onClose| are not necessary for this dialog.
    public PreAuthorizationSettingViewController(Action onDismiss)
    {
        // A null onDismiss replaces the no-op default, and OnViewDismiss would then throw.
        _onDismiss = onDismiss;
    }

    public string DialogText
    {
        get {
            // Picks the prompt so it matches what OpenDeviceSettings will do: open settings, or
            // only hide.
            return DeviceUtils.Instance.SupportOpenDeviceSettings ? _preAuthorizationSettingAvailable : _preAuthorizationSettingUnavailable;
        }
    }

    public static void Present(
        PreAuthorizationSettingViewController controller,
        ViewPresentation type
    )
    {
        // Dismissal checks this flag to know whether ShowView must be removed from the
        // presentation stack.
        controller._usingViewPresenter = true;

        ViewPresentationManager.Instance.Push(
            controller.ShowView, type);
    }

    public static void Present(PreAuthorizationSettingViewController controller)
    {
        controller._usingViewPresenter = false;
        controller.ShowView();
    }

    // This should not be invoked directly. Instead use a Present() method to
    // allow for correct stacking of alerts.
    void ShowView()
    {
        ViewManagerRegistry.MainViewManager.Create<Dialog>(
            "PreAuthorizationSettingDialog",
            (Dialog dialog) => {
                _dialog = dialog;
                var view = dialog.gameObject.GetComponent<PreAuthorizationSettingView>();
                view.Configure(this);

                dialog.SubscribeToViewEvents(this);
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();

                dialog.Show();
            });
    }

    /// <summary>
    /// Without settings support the button only closes the dialog, and the text has already told
    /// the player where to go.
    /// </summary>
    public void OpenDeviceSettings()
    {
        if (DeviceUtils.Instance.SupportOpenDeviceSettings)
        {
            DeviceUtils.Instance.OpenDeviceSettings();
        }
        else
        {
            // _dialog is set only once ShowView's create callback has run.
            _dialog.Hide();
        }
    }

    public void OnViewDismiss(GameObject view)
    {
        if (_usingViewPresenter) {
            // Removes the same ShowView delegate that Present pushed, so the stack moves on to the
            // next alert.
            ViewPresentationManager.Instance.Remove(ShowView);
        }

        _onDismiss();

        // Unsubscribes last, after the callback, so this controller gets no later events from the
        // dialog.
        _dialog.UnsubscribeToViewEvents(this);
    }
}
