using Belsavel.Core;
using UnityEngine;

namespace Belsavel.RewardedVideoAds
{
    // Simple object to use as a stand-in for the real shared ads rewards manager, in
    // cases where ad rewards will not be shown to the user.
    public class NullRewardedVideoAdsRewardsManager
        : IRewardedVideoAdsRewardsManager
    {
        /// <summary>
        /// Created on first use and shared by every reward type with no registered manager.
        /// </summary>
        private static NullRewardedVideoAdsRewardsManager _instance;

        public static NullRewardedVideoAdsRewardsManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new NullRewardedVideoAdsRewardsManager();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Always refuses, so IsPlacementAvailable is false for such reward types. Each call logs a
        /// setup hint.
        /// </summary>
        public bool CanGrantReward(
            RewardedVideoAdsRewardSequenceEntryMessage sequenceEntry)
        {
            AssertConfigNotSet();
            return false;
        }

        private void AssertConfigNotSet()
        {
            Debug.Log(
                "RewardedVideoAdsRewardsManager not set. Please use either the shared RewardedVideoAdsRewardsManager or an AppRewardedVideoAdsRewardsManager that calls RewardedVideoAdsRewardsManagerFactory::SetDefaultRewardedVideoAdsRewardsManager");
        }
    }
}
