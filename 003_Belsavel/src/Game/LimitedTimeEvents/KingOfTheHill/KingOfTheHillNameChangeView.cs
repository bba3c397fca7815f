/*
 * Event-themed version of the name change dialog. Configure takes a config carrying the
 * controller, the cost text and a character image name. It fills the dialog text, prefills the
 * current user name and loads the image. Closing and submitting both go through the controller.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.Puzzle;
using Belsavel.Game.UI;
using Belsavel.UI;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    [Serializable]
	public class KingOfTheHillNameChangeView : NameChangeView, IConfigurable<KingOfTheHillNameChangeConfig>
	{
        [SerializeField] private Image _characterImage;
        
		KingOfTheHillNameChangeViewController _controller;

		public void Configure(KingOfTheHillNameChangeConfig config)
		{
			_controller = config.controller;
		    _dialogText.text = config.dialogString;
			// Prefilling with the stored name lets the submit handler detect an unchanged entry.
			_usernameInputField.text = UserInfo.Instance.Name;

            if(_characterImage != null && string.IsNullOrEmpty(config.characterImageName) == false)
            {
               _characterImage.AsyncLoadSprite(config.characterImageName);
            }
		}

		public override void HideDialog()
		{
			_controller.CloseDialog ();
		}

	 	public override void OnNameChangeButtonTapped ()
		{
			// Submitting the same name only closes the dialog and never calls ChangeUsername.
			if (_usernameInputField.text.Equals (UserInfo.Instance.Name))
			{
				HideDialog ();
			} 
			else
			{
				_controller.ChangeUsername (_usernameInputField.text);
			}
		}
	}
}
