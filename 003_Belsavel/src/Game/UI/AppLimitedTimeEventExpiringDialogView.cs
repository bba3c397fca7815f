/*
 * Fills the expiring dialog's header, text and image from
 * AppLimitedTimeEventExpiringDialogViewController's event, and passes the main button press back
 * to that controller. Setup runs once, in Configure.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game.LimitedTimeEvents;

namespace Belsavel.Game.UI
{
    public class AppLimitedTimeEventExpiringDialogView : MonoBehaviour, IConfigurable<AppLimitedTimeEventExpiringDialogViewController>
    {
        private AppLimitedTimeEventExpiringDialogViewController _controller;

        [SerializeField] private Image _eventImage;
        [SerializeField] private FontController _eventHeader;
        [SerializeField] private FontController _dialogText;
        [SerializeField] private GameObject _timerViewHolder;

        public void Configure(AppLimitedTimeEventExpiringDialogViewController inputController)
        {
            _controller = inputController;
            SetupViews();
        }

        private void SetupViews()
        {
            // There are no null checks here, so the header, text and image fields must all be
            // assigned in the prefab, and the controller must have an event.
            _eventHeader.text = _controller.LimitedTimeEvent.EventExpiringHeaderString;
            _dialogText.text = _controller.LimitedTimeEvent.EventExpiringString;
            _eventImage.AsyncLoadSprite(_controller.LimitedTimeEvent.EventExpiringImageFilenameString);
        }

        public void OnMainButtonPressed()
        {
            // Hiding and reporting happen in the controller.
            _controller.PressedMainButton();
        }
    }
}
