/*
 * Fills the expired dialog's header, long text and image from the controller's event, and passes
 * the main button press to AppLimitedTimeEventExpiredDialogViewController.PressedMainButton.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game.LimitedTimeEvents;

namespace Belsavel.Game.UI
{
    public class AppLimitedTimeEventExpiredDialogView : MonoBehaviour, IConfigurable<AppLimitedTimeEventExpiredDialogViewController>
    {
        private AppLimitedTimeEventExpiredDialogViewController _controller;

        [SerializeField] private Image _eventImage;
        [SerializeField] private FontController _eventHeader;
        [SerializeField] private FontController _dialogText;

        public void Configure(AppLimitedTimeEventExpiredDialogViewController inputController)
        {
            _controller = inputController;
            // Runs once, when the controller configures the newly loaded dialog.
            SetupViews();
        }

        private void SetupViews()
        {
            // Each element is set only when the prefab has it. Unlike the event-start view,
            // strings from the event are assigned even when null.
            if (_eventHeader != null)
            {
                _eventHeader.text = _controller.LimitedTimeEvent.EventExpiredHeader;
            }

            if (_dialogText != null)
            {
                _dialogText.text = _controller.LimitedTimeEvent.EventExpiredLongString;
            }

            if (_eventImage != null)
            {
                // Loads asynchronously, so the image can appear after the text.
                _eventImage.AsyncLoadSprite(_controller.LimitedTimeEvent.EventExpiredImageFilenameString);
            }
        }

        public void OnMainButtonPressed()
        {
            _controller.PressedMainButton();
        }
    }
}
