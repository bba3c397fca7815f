/*
 * Static registry for the sign-on message presenter: callers read it through the getter, which
 * lazily creates the no-op presenter if none has been set.
 */
namespace Belsavel.Core.SocialSignOn
{
    public static class SocialSignOnMessagePresenterFactory
    {
        static ISocialSignOnMessagePresenter _presenter = null;

        public static ISocialSignOnMessagePresenter GetSocialSignOnMessagePresenter() {
            if (_presenter == null) {
                _presenter = new NullSocialSignOnMessagePresenter();
            }
            return _presenter;
        }

        /// <summary>
        /// Passing null resets the registry, and the next get creates a new no-op presenter.
        /// </summary>
        public static void SetSocialSignOnMessagePresenter(ISocialSignOnMessagePresenter presenter) {
            _presenter = presenter;
        }
    }
}
