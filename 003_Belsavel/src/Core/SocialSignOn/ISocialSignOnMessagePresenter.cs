/*
 * Shows the view asking the user to reconnect to Game Center.
 */
namespace Belsavel.Core.SocialSignOn
{
    public interface ISocialSignOnMessagePresenter
    {
        void ShowReconnectToGameCenterView();
    }
}
