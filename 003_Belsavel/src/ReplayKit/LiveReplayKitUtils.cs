/*
 * Provides a shared broadcast, camera and microphone control surface, plus static events for
 * broadcast and camera-pan outcomes. Results come back through the nested
 * LiveReplayKitUtilsListener singleton. Each of its methods takes a message string and either
 * raises one of the static events with a success flag or calls the stored permission callback.
 * Building the shared instance reads ListenerName, which goes through the listener singleton's
 * Instance.
 */
using System;
using UnityEngine;

namespace Belsavel.ReplayKit
{
    public class LiveReplayKitUtils
    {
        private static LiveReplayKitUtils _instance;

        /// <summary>
        /// Each event starts with an empty delegate, so raising it with no subscribers does not
        /// throw NullReferenceException.
        /// </summary>
        public static event Action<bool, string> OnBroadcastServiceSelected = delegate { };
        public static event Action<bool, string> OnBroadcastStarted = delegate { };
        public static event Action<bool, string> OnBroadcastFinished = delegate { };

        public static event Action OnCameraViewMoveBegan = delegate { };
        public static event Action OnCameraViewMoveEnded = delegate { };

        /// <summary>
        /// Only the most recent permission request's callback is kept. Camera and microphone
        /// requests share this field, so a later request replaces an earlier one that is still
        /// waiting.
        /// </summary>
        Action<bool, string> _permissionCallback;

        public static LiveReplayKitUtils Instance 
        {
            get {
                if (_instance == null) {
                    _instance = new LiveReplayKitUtils();
                }
                return _instance;
            }
        }

        public LiveReplayKitUtils()
        {
            // ListenerName is read through the listener singleton's Instance, so that singleton is
            // touched while the utils instance is constructed.
            SetCallbackTarget(ListenerName);
        }

        private void SetCallbackTarget(string name)
        {
        }

        public bool IsBroadcastingAvailable()
        {
            return false;
        }

        public bool IsBroadcasting()
        {
            return false;
        }

        public void SelectBroadcastService() 
        {
        }

        public void StartBroadcast()
        {
        }

        public void PauseBroadcast()
        {
        }

        public bool IsPaused()
        {
            return false;
        }

        public void ResumeBroadcast()
        {
        }

        public void FinishBroadcast()
        {
        }

        public bool IsCameraVisible()
        {
            return false;
        }

        public void SetCameraVisible(bool enabled)
        {
        }

        public bool IsMicrophoneEnabled()
        {
            return false;
        }

        public void SetMicrophoneEnabled(bool enabled)
        {
        }

        public void RequestCameraPermission(Action<bool, string> callback)
        {
            _permissionCallback = callback;
        }

        public void RequestMicrophonePermission(Action<bool, string> callback)
        {
            _permissionCallback = callback;
        }

        private string ListenerName
        {
            get { return Singleton<LiveReplayKitUtilsListener>.Instance.gameObject.name; }
        }

        /// <summary>
        /// Each success and error method pair feeds the same static event, passing true for the
        /// success variant and false for the error variant, together with the message.
        /// </summary>
        private class LiveReplayKitUtilsListener : Singleton<LiveReplayKitUtilsListener> {
            public void OnBroadcastServiceSelected(string message)
            {
                Belsavel.ReplayKit.LiveReplayKitUtils.OnBroadcastServiceSelected(true, message);
            }

            public void OnBroadcastServiceSelectedError(string message)
            {
                Belsavel.ReplayKit.LiveReplayKitUtils.OnBroadcastServiceSelected(false, message);
            }

            public void OnBroadcastStarted(string message)
            {
                Belsavel.ReplayKit.LiveReplayKitUtils.OnBroadcastStarted(true, message);
            }

            public void OnBroadcastStartedError(string message)
            {
                Belsavel.ReplayKit.LiveReplayKitUtils.OnBroadcastStarted(false, message);
            }

            public void OnBroadcastFinished(string message)
            {
                Belsavel.ReplayKit.LiveReplayKitUtils.OnBroadcastFinished(true, message);
            }

            public void OnBroadcastFinishedError(string message)
            {
                Belsavel.ReplayKit.LiveReplayKitUtils.OnBroadcastFinished(false, message);
            }

            public void OnPermissionAuthorized(string message)
            {
                // This needs a prior RequestCameraPermission or RequestMicrophonePermission call
                // to have stored the callback. Denied and restricted both report false to it.
                Belsavel.ReplayKit.LiveReplayKitUtils.Instance._permissionCallback(true, message);
            }

            public void OnPermissionDenied(string message)
            {
                Belsavel.ReplayKit.LiveReplayKitUtils.Instance._permissionCallback(false, message);
            }

            public void OnPermissionRestricted(string message)
            {
                Belsavel.ReplayKit.LiveReplayKitUtils.Instance._permissionCallback(false, message);
            }

            public void OnCameraPanBegan(string message)
             {
                // The pan messages' string argument is dropped, because the camera events carry no
                // payload.
                Belsavel.ReplayKit.LiveReplayKitUtils.OnCameraViewMoveBegan();
            }

            public void OnCameraPanEnded(string message)
             {
                Belsavel.ReplayKit.LiveReplayKitUtils.OnCameraViewMoveEnded();
            }
        }
    }
}
