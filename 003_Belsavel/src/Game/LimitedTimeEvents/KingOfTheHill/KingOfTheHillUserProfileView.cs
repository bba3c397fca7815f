/*
 * Fills the profile dialog with the player's name, level, and current and lifetime points, and
 * routes the rename button to the controller. The UserName setter lets the controller update the
 * shown name after a rename.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillUserProfileView : MonoBehaviour, IConfigurable<KingOfTheHillUserProfileViewConfig>
	{
		[SerializeField]
		private FontController _userName;
		[SerializeField]
		private FontController _userLevel;
		[SerializeField]
		private FontController _userCurrentPoints;
		[SerializeField]
		private FontController _userLifetimePoints;
		[SerializeField]
		private Button _nameChangeButton;

		private KingOfTheHillUserProfileViewController _controller;

		public string UserName {
			set {
				_userName.text = value;
			}
		}

		public void Configure (KingOfTheHillUserProfileViewConfig config)
		{
			_controller = config.controller;
			_userName.text = config.userName;
			// Level label is the localized word for level, a space and the number, e.g. level 12
			// becomes "<word> 12".
			_userLevel.text = string.Format ("{0} {1}", AppStrings.Instance.StringForKey ("GENERIC_WORD:LEVEL"), config.userLevel);
			_userCurrentPoints.text = config.userCurrentPoints.ToString ();
			_userLifetimePoints.text = config.userLifetimePoints.ToString ();
			// The rename button shows only on the local player's own profile.
			_nameChangeButton.gameObject.SetActive (config.userId == UserInfo.Instance.Id);
		}

		public void OnNameChangeButtonTapped ()
		{
			_controller.ShowNameChangeDialog ();
		}
	}
}
