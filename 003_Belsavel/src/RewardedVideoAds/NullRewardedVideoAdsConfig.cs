/*
 * A rewarded-video config with no data. Queries return 0, false or null, each call logs a message
 * that no real config was registered, and the settable properties simply hold whatever is
 * assigned. RewardedVideoAdsConfigFactory hands out this type until a real config is set.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;

// Simple object to use as a stand-in for the real shared ads config.

namespace Belsavel.RewardedVideoAds
{
    public class NullRewardedVideoAdsConfig : IRewardedVideoAdsConfig
    {
        /// <summary>
        /// Creates empty lists and the event so that callers can iterate Limiter or
        /// SeenVideoTimestamps and subscribe to ConfigUpdated.
        /// </summary>
        public NullRewardedVideoAdsConfig()
        {
            Limiter = new List<RewardedVideoAdsLimiterMessage>();
            SeenVideoTimestamps = new List<int>();
            ConfigUpdated = new S8Event();
        }

        public S8Event ConfigUpdated { get; set; }

        public string AppId { get; set; }
        public string SecurityToken { get; set; }
        public string UserId { get; set; }
        public int BucketId { get; set; }
        public List<int> SeenVideoTimestamps { get; set; }
        public int ConditionGroupId { get; set; }
        public List<RewardedVideoAdsLimiterMessage> Limiter { get; set; }

        public int MaxInterval()
        {
            AssertConfigNotSet();
            return 0;
        }

        /// <summary>
        /// Returns false, so no placement ever counts as available.
        /// </summary>
        public bool IsPlacementAvailable(RewardedVideoAdsPlacement placement)
        {
            AssertConfigNotSet();
            return false;
        }

        public void GrantRewardsForPlacement(
            RewardedVideoAdsPlacement placement,
            IRewardedVideoAdsRewardsGranter granter)
        {
            AssertConfigNotSet();
        }

        public RewardedVideoAdsRewardSequenceEntryMessage NextReward(
            RewardedVideoAdsPlacement placement)
        {
            AssertConfigNotSet();
            // A null next reward. Callers must handle null.
            return null;
        }

        /// <summary>
        /// Logs on every call, so repeated queries repeat the message.
        /// </summary>
        private void AssertConfigNotSet()
        {
            Debug.Log(
                "RewardedVideoAdsConfig not set. Please use either the shared RewardedVideoAdsConfig or an AppRewardedVideoAdsConfig that calls RewardedVideoAdsConfigFactory::SetRewardedVideoAdsConfig");
        }
    }
}
