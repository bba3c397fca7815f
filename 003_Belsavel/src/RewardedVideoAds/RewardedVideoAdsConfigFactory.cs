/*
 * Holds the registered rewarded-video config in a static field. Until one is set, it returns a
 * lazily created shared instance whose queries log a message and return empty results.
 */
namespace Belsavel.RewardedVideoAds
{
    public class RewardedVideoAdsConfigFactory
    {
        private static IRewardedVideoAdsConfig _rewardedVideoAdsConfig;
        private static IRewardedVideoAdsConfig _defaultRewardedVideoAdsConfig;

        public static IRewardedVideoAdsConfig GetRewardedVideoAdsConfig()
        {
            // Nothing is registered yet, so the default instance is returned.
            if (_rewardedVideoAdsConfig == null)
            {
                // Universal code is calling for a default null implementation for game
                return GetDefaultRewardedVideoAdsConfig();
            }

            return _rewardedVideoAdsConfig;
        }

        private static IRewardedVideoAdsConfig GetDefaultRewardedVideoAdsConfig()
        {
            if (_defaultRewardedVideoAdsConfig == null)
            {
                _defaultRewardedVideoAdsConfig =
                    new NullRewardedVideoAdsConfig();
            }

            return _defaultRewardedVideoAdsConfig;
        }

        /// <summary>
        /// Replaces any earlier config. Passing null falls back to the default.
        /// </summary>
        public static void SetRewardedVideoAdsConfig(
            IRewardedVideoAdsConfig rewardedVideoAdsConfig)
        {
            _rewardedVideoAdsConfig = rewardedVideoAdsConfig;
        }
    }
}
