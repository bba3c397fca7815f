/*
 * Shows the replay event's rename dialog. Configure fills in the prompt text and puts the current
 * user name in the input field. The hide action and the confirm action both go to the controller
 * passed in the config.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using Belsavel.Core;

namespace Belsavel.Game.ReplayEvent.UI
{
    using Belsavel.Game.UI;
    
    [System.Serializable]
    public class ReplayEventNameChangeView : NameChangeView, IConfigurable<ReplayEventNameChangeConfig>
    {
        ReplayEventNameChangeViewController _controller;

        /// <summary>
        /// Call this before HideDialog or OnNameChangeButtonTapped. Both of them call through
        /// _controller, which stays null until it is set here.
        /// </summary>
        public void Configure(ReplayEventNameChangeConfig config)
        {
            _controller = config.controller;
            _dialogText.text = config.dialogString;
            _usernameInputField.text = UserInfo.Instance.Name;
        }

        public override void HideDialog()
        {
            _controller.CloseDialog();
        }

        public override void OnNameChangeButtonTapped()
        {
            _controller.ChangeUsername(_usernameInputField.text);
        }
    };
};
