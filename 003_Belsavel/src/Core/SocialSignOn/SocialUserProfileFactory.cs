namespace Belsavel.Core.SocialSignOn
{
    // Holds the game's profile factory; null until the game sets one.
    public static class SocialUserProfileFactory
    {
        static ISocialUserProfileFactory _factory = null;

        public static ISocialUserProfileFactory GetFactory() {
            return _factory;
        }

        public static void SetFactory(ISocialUserProfileFactory factory) {
            _factory = factory;
        }
    }
}
