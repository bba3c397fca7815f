/*
 * Runs a short countdown on a popup and hides the popup when the count ends. The view registers
 * with its show/hide helper in Awake and unregisters in OnDestroy. Each time the view starts
 * showing, it shows the spinner, hides the recording icon and restarts the label's countdown from
 * the serialized delay. This view supplies the format, tick and completion callbacks.
 */
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game;

using UnityEngine;

namespace Belsavel.Game {
    public class BroadcastingCountdownView : MonoBehaviour, IViewEventSubscriber, IViewShowBeginSubscriber {
        [SerializeField]
        private long _dismissDelay;

        [SerializeField]
        private CountdownLabel _countdownLabel;

        [SerializeField]
        private GameObject _recordingIcon;

        [SerializeField]
        private GameObject _spinner;

        private ViewShowHideHelper _viewShowHideHelper;

        /// <summary>
        /// Created lazily and added to the object if absent, so Awake and OnDestroy share one
        /// helper.
        /// </summary>
        private ViewShowHideHelper ViewShowHideHelper {
            get {
                if (_viewShowHideHelper == null) {
                    _viewShowHideHelper = this.GetOrAddComponent<ViewShowHideHelper>();
                }
                return _viewShowHideHelper;
            }
        }

        private void Awake() {
            ViewShowHideHelper.Subscribe(this);
        }

        private void OnDestroy() {
            ViewShowHideHelper.Unsubscribe(this);
        }

        public void OnViewShowBegin(GameObject view) {
            _spinner.SetActive(true);
            _recordingIcon.SetActive(false);
            _countdownLabel.SetupCountdown(_dismissDelay,
                                           FormatInSeconds,
                                           OnCountingDown,
                                           OnCountdownComplete);
        }

        /// <summary>
        /// Displays one less than the remaining count. With 4 left the label reads 3, and with 1
        /// left it reads 0.
        /// </summary>
        private string FormatInSeconds(long remainingSeconds) {
            return (remainingSeconds - 1).ToString();
        }

        private void OnCountingDown(long remainingSeconds)
        {
            // At the last second, when the label reads 0, the spinner gives way to the recording
            // icon.
            if (remainingSeconds <= 1) {
                _recordingIcon.SetActive(true);
                _spinner.SetActive(false);
            }
        }

        /// <summary>
        /// Hiding through the helper triggers the popup's dismissal, which the controller reports
        /// to its delegate.
        /// </summary>
        private void OnCountdownComplete() {
            ViewShowHideHelper.DoHideView();
        }
    }
}
