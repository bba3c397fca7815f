/*
 * Presenter that does nothing when asked to show the reconnect view; used until a real presenter
 * is set.
 */
namespace Belsavel.Core.SocialSignOn
{
    public class NullSocialSignOnMessagePresenter : ISocialSignOnMessagePresenter
    {
        #region ISocialSignOnMessagePresenter implementation

        public void ShowReconnectToGameCenterView () {
        }

        #endregion
    }
}
