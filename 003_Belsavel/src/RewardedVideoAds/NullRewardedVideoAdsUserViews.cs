/*
 * User-view tracking with no data behind it. Lookups return null or 0, recording a timestamp is
 * ignored, and each call logs a message that no real implementation was set.
 */
using UnityEngine;
using Belsavel.Core;

// Simple object to use as a stand-in for the real shared ads user views.

namespace Belsavel.RewardedVideoAds
{
    public class NullRewardedVideoAdsUserViews : IRewardedVideoAdsUserViews
    {
        public UserRewardedVideoAdsRewardSequenceDataMessage
            UserViewsForSequence(int sequenceId)
        {
            // A null result means no record for this sequence.
            AssertConfigNotSet();
            return null;
        }

        public UserRewardedVideoAdsRewardPlacementDataMessage
            UserViewsForPlacement(RewardedVideoAdsPlacement placementId)
        {
            AssertConfigNotSet();
            return null;
        }

        /// <summary>
        /// Zero seconds, meaning no wait is reported.
        /// </summary>
        public int SecondsUntilNextVideo()
        {
            AssertConfigNotSet();
            return 0;
        }

        public void AddSeenVideoTimestamp(int time)
        {
            AssertConfigNotSet();
        }

        private void AssertConfigNotSet()
        {
            Debug.Log(
                "RewardedVideoAdsUserViews not set. Please use either the shared RewardedVideoAdsUserViews or an AppRewardedVideoAdsUserViews that calls RewardedVideoAdsUserViewsFactory::SetRewardedVideoAdsUserViews");
        }
    }
}
