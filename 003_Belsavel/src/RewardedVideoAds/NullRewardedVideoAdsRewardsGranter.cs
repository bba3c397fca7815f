/*
 * A rewards granter whose GrantRewards only logs the method call and grants nothing.
 */
using Belsavel.Core;

namespace Belsavel.RewardedVideoAds
{
    public class NullRewardedVideoAdsRewardsGranter :
        IRewardedVideoAdsRewardsGranter
    {
        public void GrantRewards(
            RewardedVideoAdsRewardSequenceEntryMessage sequenceEntry,
            UserRewardedVideoAdsRewardSequenceDataMessage userViews,
            RewardedVideoAdsPlacement placement,
            int bucketId)
        {
            S8Debug.LogMethod();
        }
    }
}
