/*
 * Fills a UI Image with a user's picture, downloading it through FacebookHelper when the user has
 * a usable Fbuid and loading a default sprite otherwise. A static dictionary keyed by the Image's
 * hash code holds the download coroutine for each Image, so a new setup on the same Image stops
 * the earlier download first. The Image stays disabled until the chosen load finishes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Social
{
    public class ProfilePictureUtils
    {
        private static ProfilePictureUtils _instance;
        public static ProfilePictureUtils Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ProfilePictureUtils();
                }
                return _instance;
            }
            
        }

        private static Dictionary<int, Core.CoroutineHelper> _coroutineHelpers = new Dictionary<int, Core.CoroutineHelper>();

        public delegate string GetDefaultProfilePicture(ForeignUserInfo userInfo);
        public void SetupProfilePicture(Image profilePicture, ForeignUserInfo userInfo, GetDefaultProfilePicture defaultProfilePicture)
        {
            var defaultImage = defaultProfilePicture(userInfo);

            // Stays hidden until either load callback re-enables it.
            profilePicture.enabled = false; 

            // Repeated setups on one Image share this key, so any earlier download still running
            // is stopped and forgotten before a new one starts.
            var id = profilePicture.GetHashCode();
            if (_coroutineHelpers.ContainsKey(id) && _coroutineHelpers[id] != null)
            {
                _coroutineHelpers[id].Stop();
                _coroutineHelpers.Remove(id);
            }

            if (ShouldLoadFBPicture(userInfo))
            {
                LoadFBPicture(profilePicture, userInfo, defaultImage);    
            }
            else
            {
                profilePicture.AsyncLoadSprite(defaultImage, (loaded)=> {
                    profilePicture.enabled = true;
                });
            }   
           
        }

        private bool ShouldLoadFBPicture(ForeignUserInfo userInfo)
        {
            // Null, empty and "0" all mean no Facebook picture; for example, an Fbuid of "0" loads
            // the default image.
            return !string.IsNullOrEmpty(userInfo.Fbuid) && userInfo.Fbuid != "0";
        }

        private void LoadFBPicture(Image profilePicture, ForeignUserInfo userInfo, string defaultImage)
        {
            var id = profilePicture.GetHashCode();
            _coroutineHelpers[id] = Core.CoroutineHelper.StartCoroutine(FacebookHelper.Instance.DownloadProfileImageForFbuid(userInfo.Fbuid, "large", profilePicture, defaultImage, true), (manualStop) => {
                // The entry is removed when the coroutine ends or is stopped; the null check
                // covers an Image destroyed in the meantime.
                _coroutineHelpers.Remove(id);
                if (profilePicture != null)
                {
                    profilePicture.enabled = true;
                }
                
            });
        }
    }
}
