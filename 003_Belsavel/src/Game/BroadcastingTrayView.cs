/*
 * Drives the collapsible broadcasting tray. Configure stores the delegate and sets each status
 * icon from the delegate's flags. The button handlers either change the expanded state or pass the
 * press on to the delegate. Expansion is held in one flag that is mirrored into an animator bool.
 * Stop, pause, microphone and camera collapse the tray before forwarding. Configure must run
 * before any button handler, since the handlers use the delegate without a null check.
 */
using Belsavel.UI;
using Belsavel.Core;

using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game {

    public class BroadcastingTrayView : MonoBehaviour, IConfigurable<IBroadcastingTrayViewDelegate> {

        private const string kAnimatorStateExpanded = "Expanded";

        [SerializeField]
        private AnimatorStateMachineAdapter _adapter;
        
        [SerializeField]
        private Image _cameraVisibleImage;
        
        [SerializeField]
        private Image _broadcastingEnabledImage;
        
        [SerializeField]
        private Image _microphoneEnabledImage;

        [SerializeField]
        private Image _pausedImage;

        private IBroadcastingTrayViewDelegate _delegate;
        private bool _isExpanded;

        public bool IsExpanded {
            get { return _isExpanded; }
            // Writing the current value is ignored, so the animator only gets a SetBool when
            // expansion actually changes.
            set {
                if (_isExpanded == value) {
                    return;
                }
                _isExpanded = value;
                _adapter.SetBool(kAnimatorStateExpanded, _isExpanded);
            }
        }

        public void Configure(IBroadcastingTrayViewDelegate config)
        {
            _delegate = config;
            // Each icon is optional; an unassigned image is skipped rather than shown or hidden.
            if (_cameraVisibleImage != null) {
                _cameraVisibleImage.gameObject.SetActive(_delegate.IsCameraVisible);
            }
            if (_broadcastingEnabledImage != null) {
                _broadcastingEnabledImage.gameObject.SetActive(_delegate.IsBroadcasting);
            }
            if (_microphoneEnabledImage != null) {
                _microphoneEnabledImage.gameObject.SetActive(_delegate.IsMicrophoneEnabled);
            }
            if (_pausedImage != null) {
                _pausedImage.gameObject.SetActive(_delegate.IsPaused);
            }
        }

        public void OnStartButtonPressed()
        {
            // While broadcasting, the start button opens or closes the tray's controls. Otherwise
            // it asks the delegate to start, and the expanded state stays as it is.
            if (_delegate.IsBroadcasting) {
                IsExpanded = !IsExpanded;
            } else {
                _delegate.OnStartButtonPressed();
            }
        }

        public void OnStopButtonPressed()
        {
            // Collapsing first means the tray is closed whatever the delegate does with the press.
            IsExpanded = false;
            _delegate.OnStopButtonPressed();
        }

        public void OnPauseButtonPressed()
        {
            IsExpanded = false;
            _delegate.OnPauseButtonPressed();
        }

        public void OnMicrophoneButtonPressed()
        {
            IsExpanded = false;
            _delegate.OnMicrophoneButtonPressed();
        }

        public void OnCameraButtonPressed()
        {
            IsExpanded = false;
            _delegate.OnCameraButtonPressed();
        }

        /// <summary>
        /// Only collapses the tray; nothing is forwarded to the delegate.
        /// </summary>
        public void OnTouchedOutside(){
            IsExpanded = false;
        }

    }

}
