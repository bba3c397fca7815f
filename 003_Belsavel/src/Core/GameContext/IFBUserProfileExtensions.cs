/*
 * Builds the picture link for a profile: if its Fbuid parses as a long it counts as an in-game
 * friend and gets a square graph picture URL, otherwise its stored PictureLink is returned.
 */
using UnityEngine;

namespace Belsavel.Core.GameContext
{
    public static class IFBUserProfileExtensions
    {
        public static string GetPictureLink(this Belsavel.Social.IFBUserProfile userProfile)
        {
            if (userProfile.IsInGameFriend())
            {
                return Belsavel.Social.FacebookHelper.Instance.GraphProfilePictureUrlForFbuid(userProfile.Fbuid, "square", true);
            }
            else
            {
                return userProfile.PictureLink;
            }
        }

        public static bool IsInGameFriend(this Belsavel.Social.IFBUserProfile userProfile)
        {
            long temp;
            // The parsed value is discarded; only whether the parse succeeds matters.
            return long.TryParse(userProfile.Fbuid.Truncate(16), out temp);
        }
    }
}
