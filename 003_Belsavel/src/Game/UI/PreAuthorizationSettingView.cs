/*
 * Unity view that shows its controller's dialog text and forwards the confirm tap to the
 * controller. Configure must run first, because both the text and the tap handler use _controller.
 */
#pragma warning disable 0108
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game.UI;

namespace Belsavel.Game.UI
{
    public class PreAuthorizationSettingView : MonoBehaviour,
    IConfigurable<PreAuthorizationSettingViewController>
    {
        PreAuthorizationSettingViewController _controller;

        [SerializeField]
        FontController _textBody;

        public void Configure(PreAuthorizationSettingViewController inputController)
        {
            _controller = inputController;
            // The text is read once here, so it reflects device-settings support at configure
            // time.
            _textBody.text = _controller.DialogText;
        }

        public void OnConfirmTapped()
        {
            _controller.OpenDeviceSettings();
        }
    }
}
