/*
 * Fills one leaderboard row from its controller and shows the controller's user profile when the
 * row is tapped. Configure stores the controller first, because every Setup step after it reads
 * from it; each step then sets the text, sprites and visibility of its own group of widgets.
 * Sprites load asynchronously through AsyncLoadSprite, so images can appear after Configure
 * returns. The row's look depends on three things: whether it belongs to the local player
 * (compared against UserInfo.Instance.Id), the controller's index, and the leaderboard type, which
 * decides whether a medal or a next-prize strip is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.Game.UI;
using Belsavel.Game.Rewards;
using Belsavel.UI;
using System.Collections.Generic;
using Belsavel.Puzzle;
using Belsavel.Rewards;
using Belsavel.Social;
using Belsavel.ReplayEvent;

namespace Belsavel.Game.ReplayEvent.UI
{
    public class ReplayEventLeaderboardItemView : MonoBehaviour, IConfigurable<ReplayEventLeaderboardItemViewController>
    {
        [SerializeField] private Image _badgeImage;
        [SerializeField] private FontController _badgeNumber;
        [SerializeField] private Image _profileImage;
        [SerializeField] private FontController _userName;
        [SerializeField] private FontController _score;
        [SerializeField] private Image _medalImage;

        [SerializeField] private GameObject _nextPrize;
        [SerializeField] private Image[] _prizeImage;
        [SerializeField] private FontController[] _prizeText;

        [SerializeField] private Image _backgroundImageOdd;
        [SerializeField] private Image _backgroundImageEven;
        [SerializeField] private Image _backgroundImageMe;

        [SerializeField] private GameObject _promotionBar;
        [SerializeField] private GameObject _demotionBar;

        private ReplayEventLeaderboardItemViewController _controller;

        public void Configure(ReplayEventLeaderboardItemViewController controller)
        {
            // Must be assigned before the Setup calls below, since each of them reads from
            // _controller.
            _controller = controller;
            SetupBadge();
            // The fallback callback is given the same ForeignUserInfo built here, so
            // GetDefaultProfileImage can tell the local player apart from other users.
            AppProfilePictureUtils.Instance.SetupProfilePicture(_profileImage,
                new ForeignUserInfo(_controller.GetUserId(), _controller.GetName(), _controller.GetFbuid(), _controller.GetLevel()),
                GetDefaultProfileImage);
            SetupNameAndScore();
            SetupLeague();
            SetupNextPrize();
            SetupBackground();
            SetupBar();
        }

        /// <summary>
        /// Picks a placeholder picture: the local player always gets the "me" image, and everyone
        /// else gets one of a small set chosen by user id.
        /// </summary>
        string GetDefaultProfileImage(ForeignUserInfo userInfo)
        {
            int userId = UserInfo.Instance.Id;
            if (userId == userInfo.UserId)
            {
                return "HB_contentsreplay_leaderboard_profile_me.png";
            }
            else
            {
                // For non-negative ids this gives 1 through 4, so the same user always gets the
                // same placeholder; for example, id 7 gives 7 % 4 + 1 = 4, which selects
                // "...profile04.png".
                long number = userInfo.UserId % 4 + 1;
                return "HB_contentsreplay_leaderboard_profile0" + number.ToString() + ".png";
            }
        }

        void SetupBadge()
        {
            int rank = _controller.GetRankNumber();

            // The rank number is always written, even when no badge sprite exists for that rank.
            _badgeNumber.text = rank.ToString();
            string imageName = ReplayEventUtils.GetBadgeImageForLeaderboardRank(rank);
            // A null or empty name means the rank has no badge art, so the badge image is hidden
            // rather than left showing a sprite from an earlier configuration.
            if (imageName == null || imageName == "")
            {
                _badgeImage.gameObject.SetActive(false);
            }
            else
            {
                _badgeImage.gameObject.SetActive(true);
                _badgeImage.AsyncLoadSprite(imageName);
            }
        }

        void SetupNameAndScore()
        {
            _userName.text = _controller.GetName();
            _score.text = _controller.GetScore().ToString();
        }

        void SetupLeague()
        {
            if (_controller.ShouldShowMedal())
            {
                _medalImage.gameObject.SetActive(true);
                _medalImage.AsyncLoadSprite(_controller.GetMedalImage());
            }
            else
            {
                _medalImage.gameObject.SetActive(false);
            }
        }

        void SetupNextPrize()
        {
            if (_controller.ShouldShowNextPrize())
            {
                _nextPrize.SetActive(true);

                // All prize slots are hidden first, so a slot that gets no reward below, or every
                // slot when the list is null, stays hidden instead of showing data from an earlier
                // configuration.
                for (int i = 0; i < _prizeImage.Length; i++)
                {
                    _prizeImage[i].gameObject.SetActive(false);
                }

                List<AppItemReward> prizeList = _controller.GetRewardsList();
                if (prizeList == null)
                {
                    return;
                }
                // Reverses the list in place before the slots are filled, so slot 0 takes what was
                // the last reward.
                prizeList.Reverse();

                // Stops at whichever is shorter; with 3 slots and 2 rewards, only slots 0 and 1
                // are filled and shown.
                for (int i = 0; i < _prizeImage.Length && i < prizeList.Count; i++)
                {
                    _prizeImage[i].AsyncLoadSprite(prizeList[i].DisplaySpriteName());
                    _prizeImage[i].gameObject.SetActive(true);
                    _prizeText[i].text = prizeList[i].DisplayText();
                }
            }
            else
            {
                _nextPrize.SetActive(false);
            }
        }

        void SetupBackground()
        {
            // All three backgrounds are turned off first, so exactly one ends up active.
            _backgroundImageOdd.gameObject.SetActive(false);
            _backgroundImageEven.gameObject.SetActive(false);
            _backgroundImageMe.gameObject.SetActive(false);

            int userId = UserInfo.Instance.Id;
            // The local player's row always takes the "me" background, whatever its index; other
            // rows alternate, with index 0 getting the even background and index 1 the odd one.
            if (userId == _controller.GetUserId())
            {
                _backgroundImageMe.gameObject.SetActive(true);
            }
            else if (_controller.index % 2 == 1)
            {
                _backgroundImageOdd.gameObject.SetActive(true);
            }
            else
            {
                _backgroundImageEven.gameObject.SetActive(true);
            }          
        }

        void SetupBar()
        {
            // The null checks let a row prefab leave out either bar; a missing bar is skipped
            // instead of throwing.
            if (_promotionBar != null)
            {
                if(_controller.ShouldUsePromotionBar())
                {
                    _promotionBar.SetActive(true);
                }
                else
                {
                    _promotionBar.SetActive(false);
                }
            }

            if (_demotionBar != null)
            {
                if (_controller.ShouldUseDemotionBar())
                {
                    _demotionBar.SetActive(true);
                }
                else
                {
                    _demotionBar.SetActive(false);
                }
            }       
        }

        public void OnButtonTapped()
        {
            _controller.ShowUserProfile();
        }
    }
}
