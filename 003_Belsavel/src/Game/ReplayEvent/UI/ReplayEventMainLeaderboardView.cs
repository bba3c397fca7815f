/*
 * Runs the leaderboard tab of the replay event screen. The player picks one of three leaderboard
 * types with toggles, and each Refresh shows exactly one panel chosen by the controller's state:
 * the Facebook connect prompt, a hall-of-fame "coming soon" notice, a full loading spinner, an
 * invite-friends prompt, or the table. Configure must come first, because it supplies the
 * controller that also serves as the table's data source, and Refresh does nothing until then. A
 * small corner spinner or a retry button reports loading and connection state on top of a visible
 * table. The view also gives the tutorial system a spotlight rectangle around the league tier
 * area.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game.ReplayEvent.UI;
using Belsavel.UI.Snapshotter;
using Belsavel.Game;

namespace Belsavel.Game.ReplayEvent.UI
{
    public class ReplayEventMainLeaderboardView : MonoBehaviour, ITutorialSpotlightProvider, IConfigurable<ReplayEventMainConfig>
    {
        [SerializeField] private VerticalTableView _tableView;
        [SerializeField] private GameObject _leaderboardTierContainer;

        [SerializeField] private Toggle _bucketToggle;
        [SerializeField] private Toggle _friendsToggle;
        [SerializeField] private Toggle _hallOfFameToggle;

        [SerializeField] private Image _titleBackground;
        [SerializeField] private Image _titleMedal;
        [SerializeField] private FontController _title;

        [SerializeField] private GameObject _fbDialog;
        [SerializeField] private Button _fbConnectButton;
        [SerializeField] private Button _inviteFriendButton;
        [SerializeField] private Button _prizeInfoButton;

        [SerializeField] private GameObject _rewards;
        [SerializeField] private FontController _gemAmount;

        [SerializeField] private GameObject _spinner;
        [SerializeField] private GameObject _hallOfFameComingSoon;

        [SerializeField] private GameObject _spinnerCorner;
        [SerializeField] private Button _noConnectionButton;

        private ReplayEventMainViewController _controller;

        /// <summary>
        /// Only the leaderboard-tier highlight type is supported, and any other type returns null.
        /// The centre of the tier container is converted to screen space. The width and height come
        /// from the screen positions of world corners 0 and 2, which are opposite corners, and are
        /// enlarged by 1.5. For example, corners at screen (100,200) and (300,260) give a width of
        /// 200 * 1.5 = 300 and a height of 60 * 1.5 = 90.
        /// </summary>
        public ITutorialSpotlightFilter SpotlightFilterForType(TutorialHighlightType highlightType)
        {
            Canvas canvas = GetComponentInParent<Canvas>();
            switch (highlightType)
            {
                case TutorialHighlightType.TutorialHighlightTypeReplayEventLeaderboardTier:
                    RectTransform rect = _leaderboardTierContainer.transform as RectTransform;
                    Vector2 position = RectTransformUtility.WorldToScreenPoint(canvas.worldCamera, rect.position);

                    Vector3[] corners = new Vector3[4];
                    rect.GetWorldCorners(corners);
                    Vector2 temp = RectTransformUtility.WorldToScreenPoint(canvas.worldCamera, corners[0]);
                    Vector2 temp2 = RectTransformUtility.WorldToScreenPoint(canvas.worldCamera, corners[2]);
                    float same = 1.5f * Mathf.Abs(temp.y - temp2.y);
                    float same2 = 1.5f * Mathf.Abs(temp.x - temp2.x);

                    TutorialSpotlightFilterRectangle filter = new TutorialSpotlightFilterRectangle(same2, same, same2,
                        same, position);
                    return filter;
            }
            return null;
        }

        public void OnButtonTapped()
        {
            // The toggles are checked in a fixed order, and the first one that is on decides the
            // type. If none is on, the type stays as it was, but the view still refreshes. The
            // prize info button is shown only for the bucketed leaderboard.
            if(_bucketToggle.isOn)
            {
                _controller.ChangeLeaderboardType(LeaderboardType.Bucketed);
                _prizeInfoButton.gameObject.SetActive(true);
            }
            else if(_friendsToggle.isOn)
            {
                _controller.ChangeLeaderboardType(LeaderboardType.Friends);
                _prizeInfoButton.gameObject.SetActive(false);
            }
            else if (_hallOfFameToggle.isOn)
            {
                _controller.ChangeLeaderboardType(LeaderboardType.HallOfFame);
                _prizeInfoButton.gameObject.SetActive(false);
            }

            Refresh();
        }

        public void Configure(ReplayEventMainConfig config)
        {
            _controller = config.controller;
            // One controller both drives this view and supplies the table's rows.
            _tableView.DataSource = config.controller;
            SetupHeader();
        }

        /// <summary>
        /// The header sprites are set only during Configure, while the title text is rebuilt on
        /// every Refresh because it depends on the selected leaderboard type.
        /// </summary>
        void SetupHeader()
        {
            _titleBackground.AsyncLoadSprite(_controller.GetLeagueHeaderImage());
            _titleMedal.AsyncLoadSprite(_controller.GetLeagueMedalImage());
        }
        void SetupTitle()
        {
            LeaderboardType type = _controller.GetLeaderboardType();
            if (type == LeaderboardType.Bucketed)
            {
                _title.text = _controller.GetLeagueName();
            }
            else if (type == LeaderboardType.Friends)
            {
                _title.text = AppStrings.Instance.StringForKey("REPLAYEVENT:MY_FRIENDS");
            }
            else
            {
                _title.text = AppStrings.Instance.StringForKey("REPLAYEVENT:HALL_OF_FAME");
            }
        }

        public void OnPrizesButtonTapped()
        {
            int league = _controller.GetLeague();
            ReplayEventRewardInfoViewController.Present(new ReplayEventRewardInfoViewController(league), ViewPresentation.Immediate);
        }

        public void OnInfoButtonPressed()
        {
            _controller.ShowInfoView(ReplayEventInfoType.Leaderboard);
        }

        /// <summary>
        /// The guard covers calls made before Configure has provided a controller.
        /// </summary>
        public void Refresh()
        {
            if (_controller == null)
            {
                return;
            }

            // Everything is hidden first, so the branches below can turn on just their own panel.
            ResetAll();
            SetupTitle();

            // The order of these checks sets priority: the Facebook prompt beats the coming-soon
            // notice, which beats the main spinner, then the invite prompt, and the table shows
            // only when none of them applies.
            if (_controller.ShouldShowConnectFBDialog())
            {
                ShowConnectFBDialog();
            }
            else if (_controller.ShouldShowHallOfFameComingSoon())
            {
                _hallOfFameComingSoon.SetActive(true);
            }
            else if (_controller.ShouldShowMainSpinner())
            {
                ShowMainSpinner();
            }
            else if (_controller.ShouldShowInviteFriendsDialog())
            {
                ShowInviteFriendDialog();
            }
            else
            {
                _tableView.gameObject.SetActive(true);
                _tableView.ReloadData();
                // After a reload the list goes back to the top.
                _tableView.ScrollY = 0.0f;
                RefreshLoadingButton();
            }
        }

        /// <summary>
        /// The corner spinner and retry button are hidden first, and neither appears while the
        /// full-screen spinner is showing. Loading takes priority over a missing connection.
        /// </summary>
        public void RefreshLoadingButton()
        {
            _spinnerCorner.SetActive(false);
            _noConnectionButton.gameObject.SetActive(false);

            if (_controller == null)
            {
                return;
            }

            if (_controller.ShouldShowMainSpinner())
            {
                return;
            }

            if (_controller.IsLoadingLeaderboard())
            {
                _spinnerCorner.SetActive(true);
            }
            else if (!_controller.HasConnection())
            {
                _noConnectionButton.gameObject.SetActive(true);
            }
        }

        public void OnNoConnectionButtonPressed()
        {
            // The spinner is shown immediately so the player gets feedback before the reload
            // request is made.
            _spinnerCorner.SetActive(true);
            _noConnectionButton.gameObject.SetActive(false);
            _controller.GetLeaderboardData(true);
        }

        void ResetAll()
        {
            _fbDialog.SetActive(false);
            _spinner.SetActive(false);
            _hallOfFameComingSoon.SetActive(false);
            _tableView.gameObject.SetActive(false);

            _spinnerCorner.SetActive(false);
            _noConnectionButton.gameObject.SetActive(false);
        }

        public void FacebookConnectButtonPressed()
        {
            _controller.FacebookLogin();
        }

        public void InviteFacebookFriendButtonPressed()
        {       
            _controller.InviteFriend();
        }        

        void ShowMainSpinner()
        {
            _spinner.gameObject.SetActive(true);
        }

        void ShowConnectFBDialog()
        {
            _fbDialog.SetActive(true);
            _fbConnectButton.gameObject.SetActive(true);
            _inviteFriendButton.gameObject.SetActive(false);

            // The bonus badge appears only when a login incentive is still due and the configured
            // amount is positive. For example, an amount of 50 shows "+50".
            int initialLoginBonus = AppConstants.Instance.FacebookInitialLoginBonusFavor();
            bool isLoginBonusAwarded = AppFacebookManager.Instance.ShouldAwardLoginIncentive();
            if (isLoginBonusAwarded && initialLoginBonus > 0)
            {
                _rewards.gameObject.SetActive(true);
                _gemAmount.text = string.Format("+{0}", initialLoginBonus);
            }
            else
            {
                _rewards.gameObject.SetActive(false);
            }
        }

        void ShowInviteFriendDialog()
        {
            // Uses the same dialog as the Facebook prompt, but with the invite button instead of
            // the connect button and with no reward badge.
            _fbDialog.SetActive(true);
            _fbConnectButton.gameObject.SetActive(false);
            _inviteFriendButton.gameObject.SetActive(true);
            _rewards.gameObject.SetActive(false);
        }
    }
}
