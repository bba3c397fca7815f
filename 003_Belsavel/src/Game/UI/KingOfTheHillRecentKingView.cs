/*
 * Shows one recent king entry. A config with user info shows the name and profile picture in the
 * active container. A null user shows the inactive container instead.
 */
using Belsavel.Core;
using Belsavel.Social;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;


namespace Belsavel.Game.UI
{
    public class KingOfTheHillRecentKingView : MonoBehaviour, IConfigurable<KingOfTheHillRecentKingViewConfig>
    {
        ForeignUserInfo _userInfo;

        [SerializeField] GameObject _activeContainer;
        [SerializeField] GameObject _inactiveContainer;
        [SerializeField] FontController _playerName;
        [SerializeField] Image _profilePicture;

        public void Configure(KingOfTheHillRecentKingViewConfig config)
        {
            _userInfo = config.userInfo;

            // A null user leaves the name and picture untouched and shows only the inactive
            // container.
            if(_userInfo != null)
            {
                SetUserInfo();
                SetActiveContainer(true);
            }
            else
            {
                SetActiveContainer(false);
            }
        }

        private void SetUserInfo()
        {
            _playerName.text = _userInfo.Name;
            AppProfilePictureUtils.Instance.SetupProfilePicture(_profilePicture, _userInfo);
        }

        /// <summary>
        /// Exactly one of the two containers is visible: true shows the active one, false shows the
        /// inactive one.
        /// </summary>
        private void SetActiveContainer (bool lockState)
        {
            _activeContainer.SetActive(lockState);
            _inactiveContainer.SetActive(!lockState);
        }
    }
}
