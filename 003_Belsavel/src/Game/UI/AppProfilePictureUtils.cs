/*
 * Fills a UI Image with a player's picture. A default sprite is chosen first: a fixed one for the
 * local player, or one of four picked from the user id. When the user has a usable Facebook id,
 * the Facebook picture is downloaded into the Image instead. The Image stays hidden until loading
 * ends, and only the latest download is tracked, so a new request stops the one before it.
 */
using Belsavel.Core;
using Belsavel.Social;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.UI
{
    public class AppProfilePictureUtils : Singleton<AppProfilePictureUtils>
    {
        public delegate string GetDefaultProfilePicture (ForeignUserInfo userInfo);

        /// <summary>
        /// The download in flight, if any; cleared when it finishes or when a new request or
        /// OnDestroy stops it.
        /// </summary>
        private CoroutineHelper _coroutineHelper;

        protected override void OnDestroy()
        {
            if (_coroutineHelper != null)
            {
                _coroutineHelper.Stop();
            }

            base.OnDestroy();
        }

        public void SetupProfilePicture(Image profilePicture, ForeignUserInfo userInfo, GetDefaultProfilePicture defaultProfilePicture = null)
        {
            // A caller-supplied delegate replaces the computed default image.
            string defaultImage = GetDefaultProfileImage(userInfo);
            if (defaultProfilePicture != null)
            {
                defaultImage = defaultProfilePicture(userInfo);
            }

            // Hidden until a sprite or download finishes, so no stale picture shows.
            profilePicture.enabled = false;

            if (_coroutineHelper != null)
            {
                _coroutineHelper.Stop();
                _coroutineHelper = null;
            }

            if (ShouldLoadFBPicture(userInfo))
            {
                LoadFBPicture(profilePicture, userInfo, defaultImage);
            }
            else
            {
                // Once the default sprite loads, the Facebook check runs again: if it now passes,
                // the download starts and the Image stays hidden until that ends.
                profilePicture.AsyncLoadSprite(defaultImage, (loaded) =>
                {
                    if (ShouldLoadFBPicture(userInfo))
                    {
                        LoadFBPicture(profilePicture, userInfo, defaultImage);
                    }
                    else
                    {
                        profilePicture.enabled = true;
                    }
                });
            }
        }

        bool ShouldLoadFBPicture(ForeignUserInfo userInfo)
        {
            // An empty or null id, or "0", means there is no Facebook picture to load.
            return !string.IsNullOrEmpty(userInfo.Fbuid) && userInfo.Fbuid != "0";
        }

        void LoadFBPicture(Image profilePicture, ForeignUserInfo userInfo, string defaultImage)
        {
            // The completion callback clears the field and shows the Image only if the Image still
            // exists.
            _coroutineHelper = CoroutineHelper.StartCoroutine(Singleton<FacebookHelper>.Instance.DownloadProfileImageForFbuid(userInfo.Fbuid, "large", profilePicture, defaultImage, true), (manualStop) => 
            {
                _coroutineHelper = null;

                if (profilePicture != null)
                {
                    profilePicture.enabled = true;
                }
            });
        }

        private string GetDefaultProfileImage(ForeignUserInfo userInfo)
        {
            int uid = UserInfo.Instance.Id;
            if (uid == userInfo.UserId)
            {
                return "world_map_container_player_me_bg.png";
            }
            else
            {
                // random images for other peoples
                int rid = Mathf.Abs(userInfo.UserId.GetHashCode());
                // Hash modulo 4 plus one gives 1 to 4; a hash of 10 gives 10 % 4 + 1 = 3, so
                // "HB_contentsreplay_leaderboard_profile03.png".
                int rNumber = (rid % 4) + 1;
                return "HB_contentsreplay_leaderboard_profile0"+rNumber+".png";
            }
        }
    }
}
