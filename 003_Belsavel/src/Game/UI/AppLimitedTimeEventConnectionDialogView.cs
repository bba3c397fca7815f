/*
 * Fills the connection dialog's header, body text and image from the controller's event, and
 * passes the main button press back to AppLimitedTimeEventConnectionDialogViewController. Setup
 * happens once, in Configure.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game.LimitedTimeEvents;

namespace Belsavel.Game.UI
{
    public class AppLimitedTimeEventConnectionDialogView : MonoBehaviour, IConfigurable<AppLimitedTimeEventConnectionDialogViewController>
    {
        private AppLimitedTimeEventConnectionDialogViewController _controller;

        [SerializeField] private Image _eventImage;
        [SerializeField] private FontController _eventHeader;
        [SerializeField] private FontController _dialogText;

        public void Configure(AppLimitedTimeEventConnectionDialogViewController inputController)
        {
            _controller = inputController;

            // When there is no event, the three elements keep whatever the prefab set.
            if (_controller.LimitedTimeEvent != null)
            {
                _eventHeader.text = _controller.LimitedTimeEvent.EventConnectionHeaderString;
                _dialogText.text = _controller.LimitedTimeEvent.EventCompletedOfflineString;

                // The sprite loads asynchronously, so the image may appear after the text.
                _eventImage.AsyncLoadSprite(_controller.LimitedTimeEvent.EventConnectToGainPrizeImageFilenameString);
            }
        }

        /// <summary>
        /// The controller decides what the press does.
        /// </summary>
        public void OnMainButtonPressed()
        {
            _controller.PressedMainButton();
        }

    }
}
