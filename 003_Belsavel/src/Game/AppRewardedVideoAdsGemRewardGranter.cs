/*
 * Grants a rewarded-video gem reward: the entry's quantity is added to the legacy gem balance,
 * then a change event describing the grant is built and queued with ChangeEventController. The
 * event carries the bucket, the placement as its int value, the sequence and reward ids, the
 * quantity and the current time. The view-sequence fields are filled only when userViews is
 * supplied.
 */
using S8Protobuf;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Currency;
using Belsavel.RewardedVideoAds;

namespace Belsavel.Game
{
    public class AppRewardedVideoAdsGemRewardGranter : IRewardedVideoAdsRewardsGranter
    {
        public AppRewardedVideoAdsGemRewardGranter() {}

        public void 
        GrantRewards(RewardedVideoAdsRewardSequenceEntryMessage sequenceEntry, 
                     UserRewardedVideoAdsRewardSequenceDataMessage userViews, 
                     RewardedVideoAdsPlacement placement, int bucketId)
        {            
            LegacyCurrencyManagerFactory.GetCurrencyManager().
                AddCurrency(sequenceEntry.quantity, Belsavel.Currency.CurrencyType.GEM);

            GrantRewardedVideoAdsRewardChangeEventMessage msg = 
                new GrantRewardedVideoAdsRewardChangeEventMessage();
            
            msg.bucketId = bucketId;
            msg.placementId = (int)placement;
            msg.sequenceId = sequenceEntry.sequenceId;
            // Without user view data, startTimestamp and sequenceIndex keep the message's
            // defaults.
            if (userViews != null)
            {
                msg.startTimestamp = userViews.startTimestamp;
                msg.sequenceIndex = userViews.lastSequenceIndex;
            }
            msg.rewardType = RewardedVideoAdsRewardsManagerFactory.GEM_REWARD;
            msg.rewardId = sequenceEntry.rewardId;
            msg.quantity = sequenceEntry.quantity;
            msg.rewardTime = (int)TimeUtils.Now;

            ChangeEventController.Instance.AddChangeEvent(msg);            
        }
    }
}
