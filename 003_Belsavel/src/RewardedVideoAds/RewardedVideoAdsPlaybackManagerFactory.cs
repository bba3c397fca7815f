/*
 * Holds the registered rewarded-video playback manager. Until one is set, it returns a lazily
 * created shared manager that never plays video, so callers can use the result without checking
 * for null.
 */
namespace Belsavel.RewardedVideoAds
{
    public class RewardedVideoAdsPlaybackManagerFactory
    {
        private static IRewardedVideoAdsPlaybackManager
            _rewardedVideoAdsPlaybackManager;

        private static IRewardedVideoAdsPlaybackManager
            _defaultRewardedVideoAdsPlaybackManager;

        public static IRewardedVideoAdsPlaybackManager
            GetRewardedVideoAdsPlaybackManager()
        {
            if (_rewardedVideoAdsPlaybackManager == null)
            {
                // Game code has not (yet) set this ad manager -- 
                // return the default so things don't blowup.
                return GetDefaultRewardedVideoAdsPlaybackManager();
            }

            return _rewardedVideoAdsPlaybackManager;
        }

        private static IRewardedVideoAdsPlaybackManager
            GetDefaultRewardedVideoAdsPlaybackManager()
        {
            // Created once on first need and reused, so handlers attached to its events stay on
            // the same object.
            if (_defaultRewardedVideoAdsPlaybackManager == null)
            {
                _defaultRewardedVideoAdsPlaybackManager =
                    new NullRewardedVideoAdsPlaybackManager();
            }
            return _defaultRewardedVideoAdsPlaybackManager;
        }

        /// <summary>
        /// Overwrites any previous manager. Handlers attached to the old one's events do not move
        /// over, and a null value falls back to the default.
        /// </summary>
        public static void SetRewardedVideoAdsPlaybackManager(
            IRewardedVideoAdsPlaybackManager rewardedVideoAdsPlaybackManager)
        {
            _rewardedVideoAdsPlaybackManager
                = rewardedVideoAdsPlaybackManager;
        }
    }
}
