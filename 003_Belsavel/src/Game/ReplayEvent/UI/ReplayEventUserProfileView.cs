/*
 * Profile panel for a replay event leaderboard entry. Configure writes the name, level, league
 * name, total progress and league medal. It then fills each per-league progress label from a
 * dictionary keyed by slot index. The rename button is shown only on the local user's own profile,
 * and it routes to the controller. The controller can update the shown name later through
 * UserName.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using Belsavel.Core;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.ReplayEvent.UI
{
    public class ReplayEventUserProfileView : MonoBehaviour, IConfigurable<ReplayEventUserProfileViewConfig>
    {
        [SerializeField] Image _medalImage;
        [SerializeField] FontController _userName;
        [SerializeField] FontController _leagueName;
        [SerializeField] FontController _userLevel;
        [SerializeField] FontController _userProgress;
        [SerializeField] List<FontController> _leagueProgress;
        [SerializeField] Button _nameChangeButton;

        ReplayEventUserProfileViewController _controller;

        /// <summary>
        /// Write-only. The controller uses it after a successful rename to refresh the label in
        /// place.
        /// </summary>
        public string UserName
        {
            set
            {
                _userName.text = value;
            }
        }

        public void Configure(ReplayEventUserProfileViewConfig config)
        {
            _controller = config.controller;

            _userName.text = config.userName;
            // Produces text such as the localized word for level followed by the number, for
            // example "Level 12".
            _userLevel.text = string.Format("{0} {1}", AppStrings.Instance.StringForKey("GENERIC_WORD:LEVEL"), config.userLevel);
            _leagueName.text = AppStrings.Instance.StringForKey(string.Format("REPLAYEVENT:LEAGUE_DISPLAY_NAME_FOR_{0}", config.leagueId));
            _userProgress.text = config.userProgress.ToString();

            string imagePath = ReplayEventUtils.GetMedalImageForLeague(config.leagueId);
            if (!string.IsNullOrEmpty(imagePath))
            {
                _medalImage.AsyncLoadSprite(imagePath, null, true, true);
            }
            else
            {
                _medalImage.sprite = null;
            }

            // Slot i shows the value stored under key i. For example, {0:5, 2:1} with three slots
            // shows "5", hides slot 1, and shows "1". Null slots are skipped.
            for (int i = 0; i < _leagueProgress.Count; ++i)
            {
                if (_leagueProgress[i] != null)
                {
                    int value;
                    if (config.leagueProgress != null && config.leagueProgress.TryGetValue(i, out value))
                    {
                        _leagueProgress[i].text = value.ToString();
                    }
                    else {
                        // Hides the label's parent, not the label, so each label must sit inside
                        // its own container object.
                        _leagueProgress[i].gameObject.transform.parent.gameObject.SetActive(false);
                    }
                }
            }

            // name change
            _nameChangeButton.gameObject.SetActive(config.userId == UserInfo.Instance.Id);
        }

        public void OnNameChangeButtonTapped()
        {
            _controller.ShowNameChangeDialog();
        }
    };
};
