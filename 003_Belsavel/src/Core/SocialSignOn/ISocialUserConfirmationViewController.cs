/*
 * Shows one social profile for confirmation, answering through the select callback.
 */
namespace Belsavel.Core.SocialSignOn
{
    public interface ISocialUserConfirmationViewController
    {
        void ShowView(ISocialUserProfile userProfile, SocialSignOnManager.SelectUserProfileCallback callback);
    }
}
