/*
 * Controls the live-broadcast tray. Present loads the tray prefab under the parent container, and
 * the load callback subscribes to broadcast and camera-move events and configures the view with
 * this controller as its delegate. Starting a broadcast is a chain of callbacks: the warning
 * dialog, then the camera permission, then the microphone permission, then service selection, then
 * the countdown, and finally StartBroadcast. Broadcast state is read live from LiveReplayKitUtils
 * rather than stored here, and Refresh reconfigures the view after each state change. Cleanup
 * destroys the view and detaches the listeners.
 */
namespace Belsavel.Game
{
    using UnityEngine;
    using Belsavel.InputHandling;
    using Belsavel.UI;
    using Belsavel.ReplayKit;
    using Belsavel.Core;

    public class BroadcastingTrayViewController : IBroadcastingCountdownViewControllerDelegate, IBroadcastingNotificationViewControllerDelegate, IBroadcastingTrayViewDelegate, IBroadcastingWarningViewControllerDelegate
    {
        private const string kPrefabName = "BroadcastingTrayView";
            
        private GameObject _parentContainer;
        private BroadcastingTrayView _view;
        private IBroadcastingTrakingDelegate _trackingDelegate;
        /// <summary>
        /// Validator registered with TouchInput while the camera view is being moved; the field
        /// keeps the instance so the same one can be removed when the move ends.
        /// </summary>
        private NullTouchValidator _nullTouchValidator;

        public BroadcastingTrayViewController(GameObject parentContainer, IBroadcastingTrakingDelegate trackingDelegate)
        {
            _parentContainer = parentContainer;
            _trackingDelegate = trackingDelegate;
        }

        /// <summary>
        /// Loading is asynchronous, so the view, the listeners and the first configure all appear
        /// only in the load callback, and Refresh does nothing before then.
        /// </summary>
        public static void Present(BroadcastingTrayViewController controller)
        {
            controller.ShowView();
        }

        private void ShowView()
        {
            PrefabLoader.InstantiateOnObject(_parentContainer.gameObject, kPrefabName,
                delegate(GameObject obj) {
                    _view = obj.GetComponent<BroadcastingTrayView>();
                    // Listeners are attached only after _view is set, because every broadcast
                    // event handler reads _view.
                    AddListeners();
                    Refresh();
                });
        }

        public void Refresh()
        {
            if (_view != null) {
                _view.Configure(this);
            }
        }

        /// <summary>
        /// Calling this twice does no harm: the view is null-checked, and removing a handler that
        /// is not subscribed to a C# event changes nothing.
        /// </summary>
        public void Cleanup()
        {
            if (_view != null) {
                GameObject.Destroy(_view.gameObject);
                _view = null;
            }
            RemoveListeners();
        }

        private void AddListeners()
        {
            LiveReplayKitUtils.OnBroadcastServiceSelected += HandleOnBroadcastServiceSelected;
            LiveReplayKitUtils.OnBroadcastStarted += HandleOnBroadcastStarted;
            LiveReplayKitUtils.OnBroadcastFinished += HandleOnBroadcastFinished;
            LiveReplayKitUtils.OnCameraViewMoveBegan += HandleOnCameraViewMoveBegan;
            LiveReplayKitUtils.OnCameraViewMoveEnded += HandleOnCameraViewMoveEnded;
        }

        private void RemoveListeners()
        {
            LiveReplayKitUtils.OnBroadcastServiceSelected -= HandleOnBroadcastServiceSelected;
            LiveReplayKitUtils.OnBroadcastStarted -= HandleOnBroadcastStarted;
            LiveReplayKitUtils.OnBroadcastFinished -= HandleOnBroadcastFinished;
            LiveReplayKitUtils.OnCameraViewMoveBegan -= HandleOnCameraViewMoveBegan;
            LiveReplayKitUtils.OnCameraViewMoveEnded -= HandleOnCameraViewMoveEnded;

        }

        private void HandleOnBroadcastServiceSelected(bool success, string message)
        {
            // Events that arrive while the tray is inactive or disabled are ignored, so no
            // countdown or error dialog is shown then.
            if (!_view.isActiveAndEnabled) {
                return;
            }

            if (success) {
                // A successful selection starts the countdown, and the broadcast itself starts
                // only when the countdown calls OnCountdownComplete.
                BroadcastingCountdownViewController.Present(new BroadcastingCountdownViewController(this), ViewPresentation.Immediate);
            } else {
                string errorTitle = AppStrings.Instance.StringForKey("BROADCASTING_RESPONSE_DIALOG:ERROR");
                string body = AppStrings.Instance.StringForKey("BROADCASTING_RESPONSE_DIALOG:SERVICE_SELECT_ERROR:TEXT");
                // If the localized text is missing or empty, the service's own message is shown
                // instead; the start and finish handlers below follow the same rule.
                if (string.IsNullOrEmpty(body)) {
                    body = message;  
                }

                MessageViewController.Present(new MessageViewController(errorTitle, body), ViewPresentation.Immediate);
            }
        }

        private void HandleOnBroadcastStarted(bool success, string message)
        {
            if (!_view.isActiveAndEnabled) {
                return;
            }

            if (!success) {
                string errorTitle = AppStrings.Instance.StringForKey("BROADCASTING_RESPONSE_DIALOG:ERROR");
                string body = AppStrings.Instance.StringForKey("BROADCASTING_RESPONSE_DIALOG:START_ERROR:TEXT");
                if (string.IsNullOrEmpty(body)) {
                    body = message;  
                }
                MessageViewController.Present(new MessageViewController(errorTitle, body), ViewPresentation.Immediate);
            } else {
                // On success, only the tray is reconfigured so its buttons match the new
                // broadcasting state.
                Refresh();
            }
        }

        private void HandleOnBroadcastFinished(bool success, string message)
        {
            if (!_view.isActiveAndEnabled) {
                return;
            }

            if (!success) {
                string errorTitle = AppStrings.Instance.StringForKey("BROADCASTING_RESPONSE_DIALOG:ERROR");
                string body = AppStrings.Instance.StringForKey("BROADCASTING_RESPONSE_DIALOG:FINISH_ERROR:TEXT");
                if (string.IsNullOrEmpty(body)) {
                    body = message;  
                }

                MessageViewController.Present(new MessageViewController(errorTitle, body), ViewPresentation.Immediate);
            } else {
                Refresh();
            }
        }

        void HandleOnCameraViewMoveBegan()
        {
            // Reuses the validator component on the TouchInput object if one is already there, and
            // adds it to the validator list for the length of the move.
            _nullTouchValidator = TouchInput.Instance.gameObject.GetOrAddComponent<NullTouchValidator>();
            TouchInput.Instance.touchValidators.Add(_nullTouchValidator);
        }

        void HandleOnCameraViewMoveEnded()
        {
            // Removes the instance stored when the move began.
            TouchInput.Instance.touchValidators.Remove(_nullTouchValidator);
        }

        /// <summary>
        /// These four properties query LiveReplayKitUtils on every read, so each Refresh configures
        /// the view with current values.
        /// </summary>
        public bool IsMicrophoneEnabled
        {
            get { return LiveReplayKitUtils.Instance.IsMicrophoneEnabled(); }
        }

        public bool IsCameraVisible
        {
            get { return LiveReplayKitUtils.Instance.IsCameraVisible(); }
        }

        public bool IsBroadcasting
        {
            get { return LiveReplayKitUtils.Instance.IsBroadcasting(); }
        }

        public bool IsPaused
        {
            get { return LiveReplayKitUtils.Instance.IsPaused(); }
        }

        public void OnStartButtonPressed()
        {
            BroadcastingWarningViewController.Present(new BroadcastingWarningViewController(this), ViewPresentation.Immediate);
        }

        /// <summary>
        /// Declining ends the start flow. Accepting begins the chain of camera permission, then
        /// microphone permission, then service selection.
        /// </summary>
        public void OnBroadcastingWarningDialogClosed(bool accepted)
        {
            if (accepted) {
                LiveReplayKitUtils.Instance.RequestCameraPermission(OnStartButtonCameraPermissionRequestComplete);
            }
        }

        /// <summary>
        /// The permission result is not checked here. The microphone request follows whatever the
        /// outcome, and service selection likewise follows whatever the microphone result is.
        /// </summary>
        private void OnStartButtonCameraPermissionRequestComplete(bool success, string message)
        {
            LiveReplayKitUtils.Instance.RequestMicrophonePermission(OnStartButtonMicrophonePermissionRequestComplete);
        }

        private void OnStartButtonMicrophonePermissionRequestComplete(bool success, string message)
        {
            // The outcome comes back through OnBroadcastServiceSelected, which is handled above.
            LiveReplayKitUtils.Instance.SelectBroadcastService();
            Refresh();
        }

        public void OnCameraButtonPressed()
        {
            LiveReplayKitUtils.Instance.RequestCameraPermission(OnCameraButtonCameraPermissionRequestComplete);
        }

        private void OnCameraButtonCameraPermissionRequestComplete(bool success, string message)
        {
            if (!success) {
                string errorTitle = AppStrings.Instance.StringForKey("BROADCASTING_RESPONSE_DIALOG:ERROR");
                string body = AppStrings.Instance.StringForKey("BROADCASTING_RESPONSE_DIALOG:NO_CAMERA_PERMISSION");
                MessageViewController.Present(new MessageViewController(errorTitle, body), ViewPresentation.Immediate);
            } else {
                // If camera enabled and microphone disabled, turn microphone on
                var enableCamera = !IsCameraVisible;
                // enableCamera is the toggled state, so a visible camera is hidden and a hidden
                // one is shown. Only turning the camera on can switch the microphone on and show
                // the notification.
                if (enableCamera && !LiveReplayKitUtils.Instance.IsMicrophoneEnabled()) {
                    LiveReplayKitUtils.Instance.SetMicrophoneEnabled(true);
                    string notification = AppStrings.Instance.StringForKey("BROADCASTING_NOTIFICATION_SLIDER:FACETIME_ENABLED");
                    BroadcastingNotificationViewController.Present(new BroadcastingNotificationViewController(notification, 2.0f, this), ViewPresentation.Immediate);
                }

                LiveReplayKitUtils.Instance.SetCameraVisible(enableCamera);
                Refresh();
            }
        }

        public void OnMicrophoneButtonPressed()
        {
            LiveReplayKitUtils.Instance.RequestMicrophonePermission(OnMicrophoneButtonMicrophonePermissionRequestComplete);
        }

        private void OnMicrophoneButtonMicrophonePermissionRequestComplete(bool success, string message)
        {
            if (!success) {
                string errorTitle = AppStrings.Instance.StringForKey("BROADCASTING_RESPONSE_DIALOG:ERROR");
                string body = AppStrings.Instance.StringForKey("BROADCASTING_RESPONSE_DIALOG:NO_MICROPHONE_PERMISSION");
                MessageViewController.Present(new MessageViewController(errorTitle, body), ViewPresentation.Immediate);
            } else {
                // Toggles the microphone against its state as read just before the change.
                LiveReplayKitUtils.Instance.SetMicrophoneEnabled(!IsMicrophoneEnabled);
                Refresh();
            }
        }

        public void OnStopButtonPressed()
        {
            // Tracking is optional: with a null tracking delegate the broadcast still finishes.
            if (_trackingDelegate != null) {
                _trackingDelegate.TrackStopBroadcasting();
            }

            LiveReplayKitUtils.Instance.FinishBroadcast();
            Refresh();
        }

        public void OnPauseButtonPressed()
        {
            // The pause button toggles: a paused broadcast resumes, and any other broadcast is
            // paused.
            if (LiveReplayKitUtils.Instance.IsPaused()) {
                LiveReplayKitUtils.Instance.ResumeBroadcast();
            } else {
                LiveReplayKitUtils.Instance.PauseBroadcast();
            }
            Refresh();
        }

        // Facetime notification dismissed
        public void OnNotificationDismissed()
        {
        }

        /// <summary>
        /// Called by the countdown controller that a successful service selection presents. This is
        /// where start tracking is reported and the broadcast actually starts.
        /// </summary>
        public void OnCountdownComplete()
        {
            if (_trackingDelegate != null) {
                _trackingDelegate.TrackStartBroadcasting();
            }

            LiveReplayKitUtils.Instance.StartBroadcast();
            Refresh();
        }
    }
}
