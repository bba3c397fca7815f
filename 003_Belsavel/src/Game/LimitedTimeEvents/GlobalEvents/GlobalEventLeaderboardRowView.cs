/*
 * Fills one leaderboard row from a row controller that wraps a leaderboard user, the row index, an
 * optional refresh callback and an event item image name. The view's Configure stores the
 * controller and runs each setup step, each reading data through it: participation state, rank
 * badge, profile picture, name and score, rewards, background, and delimiter bar. Tapping the row
 * opens a name change dialog only on the logged-in user's own row, and a successful change invokes
 * the refresh callback.
 */
#region Using Statements
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game;
using Belsavel.Game.UI;
using Belsavel.Unity;
using Belsavel.Game.Rewards;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using Belsavel.Rewards;
#endregion

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public class AppGlobalEventLeaderboardRowView : MonoBehaviour, IConfigurable<AppGlobalEventLeaderboardRowViewController>
    {
        [SerializeField]
        private Image _badgeImage;
        [SerializeField]
        private FontController _badgeNumber;
        [SerializeField]
        private Image _profileImage;
        [SerializeField]
        private FontController _userName;
        [SerializeField]
        private FontController _score;
        [SerializeField]
        private GameObject _rewards;
        [SerializeField]
        private Image[] _prizeImage;
        [SerializeField]
        private FontController[] _prizeText;
        [SerializeField]
        private Image _backgroundImageOdd;
        [SerializeField]
        private Image _backgroundImageEven;
        [SerializeField]
        private Image _backgroundImageMe;
        [SerializeField]
        private GameObject _pointDelimiterBar;
        [SerializeField]
        private FontController _pointDelimiterText;
        [SerializeField]
        private GameObject _scoreContainer;
        [SerializeField]
        private FontController _noParticipationText;
        [SerializeField]
        private Image _eventItemImage;
        [SerializeField]
        private Image _eventItemImagePromotionBar;

        private AppGlobalEventLeaderboardRowViewController _controller;

        /// <summary>
        /// The controller is stored first because every setup step reads through it.
        /// </summary>
        public void Configure(AppGlobalEventLeaderboardRowViewController controller)
        {
            _controller = controller;

            SetupNoParticipation();
            SetupBadge();
            AppProfilePictureUtils.Instance.SetupProfilePicture(_profileImage, _controller.user.LeaderboardUserInfo, null);
            SetupNameAndScore();
            SetupRewards();
            SetupBackground();
            SetupBar();
        }

        private void SetupNoParticipation()
        {
            // Both references are optional; the no-participation text replaces the score only on
            // the logged-in user's own row when it has zero points.
            if (_scoreContainer != null && _noParticipationText != null)
            {
                _scoreContainer.SetActive(!_controller.ShouldShowNoParticipation());
                _noParticipationText.gameObject.SetActive(_controller.ShouldShowNoParticipation());
            }
        }

        private void SetupBadge()
        {
            // The badge number and image show only for users with points above zero.
            bool shouldShowRewards = _controller.IsEligibleForRewardsBasedOnPoints();
            int rank = _controller.GetRankNumber();
            string fullRank = GlobalEventUtils.RankString(rank);
            _badgeNumber.text = fullRank;
            _badgeNumber.gameObject.SetActive(shouldShowRewards);
            if (_badgeImage != null)
            {
                string imageName = DeriveBadgeIconNameFromRank(rank);
                // Only ranks 1 to 3 give an image name, so other ranks, or a row with zero points,
                // hide the badge image.
                if (imageName != null && imageName.Length > 0 && shouldShowRewards)
                {
                    _badgeImage.gameObject.SetActive(true);
                    _badgeImage.AsyncLoadSprite(imageName);
                }
                else
                {
                    _badgeImage.gameObject.SetActive(false);
                }
            }
        }

        private string DeriveBadgeIconNameFromRank(int rank)
        {
            // Rank 1 maps to gold, 2 to silver, 3 to bronze; any other rank returns null.
            if (rank == 1)
            {
                return "koh_img_leaderboard_badge_gold";
            }
            else if (rank == 2)
            {
                return "koh_img_leaderboard_badge_silver";
            }
            else if (rank == 3)
            {
                return "koh_img_leaderboard_badge_bronze";
            }
            else
            {
                return null;
            }
        }

        private void SetupNameAndScore()
        {
            _userName.text = _controller.GetName();
            _score.text = GlobalEventUtils.FormatInBMKAfterPointThreshold(_controller.GetPoints());
            if (!string.IsNullOrEmpty(_controller.EventItemImageName()))
            {
                _eventItemImage.AsyncLoadSprite(_controller.EventItemImageName());
            }
        }

        private void SetupRewards()
        {
            if (_controller.ShouldShowRewards())
            {
                _rewards.SetActive(true);
                // All prize slots are hidden first, so slots beyond the reward count stay hidden.
                for (int i = 0; i < _prizeImage.Length; i++)
                {
                    _prizeImage[i].gameObject.SetActive(false);
                }

                List<AppItemReward> rewardsList = _controller.GetRewardsList();
                if (rewardsList == null)
                {
                    return;
                }
                // Reverses the list returned by GetRewardsList, which ConvertAll builds fresh, so
                // the user's own list keeps its order. Example: three slots and rewards [a, b]
                // fill slot 0 with b and slot 1 with a, and leave slot 2 hidden.
                rewardsList.Reverse();
                for (int i = 0; i < _prizeImage.Length && i < rewardsList.Count; i++)
                {
                    var imageName = rewardsList[i].DisplaySpriteName();
                    _prizeImage[i].AsyncLoadSprite(imageName);
                    _prizeImage[i].gameObject.SetActive(true);
                    _prizeText[i].text = rewardsList[i].DisplayText();
                }
            }
            else
            {
                _rewards.SetActive(false);
            }
        }

        private void SetupBackground()
        {
            // Exactly one background ends up active: the own-row image for the logged-in user
            // regardless of index, otherwise odd or even by index.
            _backgroundImageOdd.gameObject.SetActive(false);
            _backgroundImageEven.gameObject.SetActive(false);
            _backgroundImageMe.gameObject.SetActive(false);

            int logged_in_user_id = UserInfo.Instance.Id;

            if (logged_in_user_id == _controller.GetUserId())
            {
                _backgroundImageMe.gameObject.SetActive(true);
            }
            else
            {
                if (_controller.index % 2 == 1)
                {
                    _backgroundImageOdd.gameObject.SetActive(true);
                }
                else
                {
                    _backgroundImageEven.gameObject.SetActive(true);
                }
            }
        }

        private void SetupBar()
        {
            if (_pointDelimiterBar != null)
            {
                _pointDelimiterBar.SetActive(_controller.ShouldUsePointDelimiterBar());
                // The delimiter text is set, with a trailing "+", even when the bar itself is
                // inactive.
                _pointDelimiterText.text = GlobalEventUtils.FormatInBMKAfterPointThreshold(_controller.GetPointDelimiter()) + "+";

                var imageName = _controller.EventItemImageName();
                if (_eventItemImagePromotionBar != null && !string.IsNullOrEmpty(imageName))
                {
                    _eventItemImagePromotionBar.AsyncLoadSprite(imageName);
                }
            }
        }

        public void OnButtonTapped()
        {
            _controller.ShowUserProfile();
        }
    }
    /// <summary>
    /// Plain holder whose public fields are set by whoever builds the row; the view reads user data
    /// only through these methods.
    /// </summary>
    public class AppGlobalEventLeaderboardRowViewController
    {
        public IGlobalEventLeaderboardUser user;
        public int index;
        public Action refreshCallback;
        public string eventItemImage;

        // Model

        public long GetUserId()
        {
            return user.LeaderboardUserInfo.UserId;
        }

        public string GetFbuid()
        {
            return user.LeaderboardUserInfo.Fbuid;
        }

        public string GetName()
        {
            return user.LeaderboardUserInfo.Name;
        }

        public int GetLevel()
        {
            return user.LeaderboardUserInfo.Level;
        }

        public long GetPoints()
        {
            return user.Points;
        }

        public int GetRankNumber()
        {
            return user.Rank;
        }

        public int GetPointDelimiter()
        {
            return user.PointDelimiter;
        }

        public bool ShouldShowRewards()
        {
            return IsEligibleForRewardsBasedOnPoints();
        }

        public bool ShouldShowNoParticipation()
        {
            long points = GetPoints();
            long userId = GetUserId();
            long logged_in_user_id = UserInfo.Instance.Id;
            // True only for the logged-in user's own row with zero points.
            return points == 0 && userId == logged_in_user_id;
        }

        public bool IsEligibleForRewardsBasedOnPoints()
        {
            // Eligibility depends only on points being above zero; rank is not considered.
            return GetPoints() > 0;
        }

        // Action

        private void OnNameChangeSuccess(string name)
        {
            if (refreshCallback != null)
            {
                refreshCallback();
            }
        }

        public void ShowUserProfile()
        {
            var loggedInUserId = UserInfo.Instance.Id;
            // Rows of other users do nothing when tapped.
            if (user.LeaderboardUserInfo.UserId == loggedInUserId)
            {
                GlobalEventNameChangeViewController nameChangeViewController = new GlobalEventNameChangeViewController(OnNameChangeSuccess);
                GlobalEventNameChangeViewController.Present(nameChangeViewController, ViewPresentation.Immediate);
            }
        }

        public bool ShouldUsePointDelimiterBar()
        {
            return this.user.BarType == LeaderboardBarType.PointDelimiter;
        }

        public List<AppItemReward> GetRewardsList()
        {
            // A null rewards list becomes an empty list, so callers always get a list.
            if (this.user.RewardsList == null)
            {
                return new List<AppItemReward>();
            }
            return this.user.RewardsList.ConvertAll(x => (AppItemReward)x);

        }

        public string EventItemImageName() {
            return eventItemImage;
        }
    }
}
