/*
 * Declares four contracts around rewarded video rewards: a config exposing identifiers, a limiter
 * list, placement checks and a per-placement next sequence entry; a manager that checks a sequence
 * entry; a per-user view history; and a granter. The config's GrantRewardsForPlacement receives
 * the granter. GrantRewards takes a sequence entry, the user's views for that sequence, the
 * placement and a bucket id, which are the same types that NextReward, UserViewsForSequence and
 * BucketId expose.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.DataMessages;
using Belsavel.Rewards;

namespace Belsavel.RewardedVideoAds
{
    public interface IRewardedVideoAdsConfig
    {
        /// <summary>
        /// The event property has a setter, so a caller can replace the whole event object, not
        /// only add handlers to it.
        /// </summary>
        S8Event ConfigUpdated
        {
            get;
            set;
        }

        string AppId {
            get;
        }

        string SecurityToken {
            get;
        }

        string UserId {
            get;
        }

        int BucketId {
            get;
        }

        int ConditionGroupId
        {
            get;
        }

        List<RewardedVideoAdsLimiterMessage> Limiter
        {
            get;
        }

        int MaxInterval();

        bool IsPlacementAvailable(RewardedVideoAdsPlacement placement);

        void GrantRewardsForPlacement( RewardedVideoAdsPlacement placement, IRewardedVideoAdsRewardsGranter granter );

        RewardedVideoAdsRewardSequenceEntryMessage NextReward( RewardedVideoAdsPlacement placement );
    }

    public interface IRewardedVideoAdsRewardsManager
    {
        bool CanGrantReward( RewardedVideoAdsRewardSequenceEntryMessage sequenceEntry );
    }

    public interface IRewardedVideoAdsUserViews
    {
        UserRewardedVideoAdsRewardSequenceDataMessage UserViewsForSequence(int sequenceId );

        UserRewardedVideoAdsRewardPlacementDataMessage UserViewsForPlacement(RewardedVideoAdsPlacement placementId );

        int SecondsUntilNextVideo();

        void AddSeenVideoTimestamp(int time);
    }
    
    public interface IRewardedVideoAdsRewardsGranter
    {
        void GrantRewards( RewardedVideoAdsRewardSequenceEntryMessage sequenceEntry, 
                           UserRewardedVideoAdsRewardSequenceDataMessage userViews, 
                           RewardedVideoAdsPlacement placement, int bucketId );
    }

}
