/*
 * Gate for gem rewards in the rewarded-video flow: CanGrantReward returns true for every entry, so
 * gem grants are never blocked here.
 */
using Belsavel.Core;
using Belsavel.RewardedVideoAds;
using S8Protobuf;

namespace Belsavel.Game
{
    public class AppRewardedVideoAdsGemRewardManager : IRewardedVideoAdsRewardsManager
    {
        public AppRewardedVideoAdsGemRewardManager ()
        {
        }

        public bool 
        CanGrantReward(RewardedVideoAdsRewardSequenceEntryMessage sequenceEntry)
        {
            return true;
        }
    }
}
