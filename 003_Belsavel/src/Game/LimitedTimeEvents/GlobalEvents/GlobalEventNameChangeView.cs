/*
 * Name-change dialog view for global events. Configure stores the controller, sets the prompt
 * text, and fills the input with the current user name. Pressing the button with that name
 * unchanged just closes the dialog through the controller. Any other name is passed to the
 * controller's ChangeUsername.
 */
namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    using Belsavel.Core;
    using Belsavel.UI;

	[System.Serializable]
	public class GlobalEventNameChangeView : Belsavel.Game.UI.NameChangeView, IConfigurable<GlobalEventNameChangeConfig> 
	{
		private GlobalEventNameChangeViewController _controller;

		public void Configure(GlobalEventNameChangeConfig config)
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
            if (_usernameInputField.text.Equals(UserInfo.Instance.Name))
            {
                HideDialog();
            }
            else
            {
                _controller.ChangeUsername(_usernameInputField.text);
            }
        }
	}
}
