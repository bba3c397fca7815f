/*
 * Shows a choice between conflicting social profiles, told whether the user will be transferred,
 * and reports the pick through the callback.
 */
using System.Collections.Generic;

namespace Belsavel.Core.SocialSignOn
{
    public interface IConflictingSocialUserViewController
    {
        void ShowView(List<ISocialUserProfile> userProfiles, SocialSignOnManager.SelectUserProfileCallback callback, bool userWillGetTransferred);
    }
}
