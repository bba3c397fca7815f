/*
 * Grants a rewarded-video item reward by loading the item for the entry's rewardId and routing on
 * its bonus type. Energy is added to the energy pool, replay tokens go to cached replay-event
 * progress, and anything else is applied as a boost when one exists for the item. A change event
 * recording the grant is then queued in every case. The public fields must be set before a
 * replay-token grant, since that branch reads the event and the timestamp from them.
 */
using System;

using S8Protobuf;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Currency;
using Belsavel.Energy;
using Belsavel.Game.Items;
using Belsavel.Items;
using Belsavel.ReplayEvent;
using Belsavel.RewardedVideoAds;

namespace Belsavel.Game
{
    public class AppRewardedVideoAdsItemRewardGranter : IRewardedVideoAdsRewardsGranter
    {
        /// <summary>
        /// Replay event whose cached progress receives replay-token rewards.
        /// </summary>
        public IReplayEvent currentReplayEvent;
        /// <summary>
        /// Sent as rewardTime for replay-token grants in place of the current time.
        /// </summary>
        public Int64 startReplayEventLevelTime;
        
        public AppRewardedVideoAdsItemRewardGranter() {}

        public void 
        GrantRewards(RewardedVideoAdsRewardSequenceEntryMessage sequenceEntry, 
                     UserRewardedVideoAdsRewardSequenceDataMessage userViews, 
                     RewardedVideoAdsPlacement placement, int bucketId)
        {
            IAppItem appItem = ItemFactory.LoadById<IAppItem>(sequenceEntry.rewardId);
            
            switch(appItem.BonusType)
            {
                case BonusType.BonusTypeEnergy:
                    Belsavel.Energy.EnergyManager.Instance.AddToEnergy(sequenceEntry.quantity, false);
                    break;
                case BonusType.BonusTypeReplayToken:
                    ReplayEventManager.Instance.GainCachedReplayEventProgress(currentReplayEvent, sequenceEntry.quantity); 
                    break;
                default:
                    IBoost boost = BoostController.Instance.GetBoostForItemId(appItem.Item.ItemId);  
                    // When no boost matches the item, nothing is granted here, yet the change
                    // event below is still queued.
                    if (boost != null)
                    {                  
                        BoostController.Instance.AddOrApplyBoosts(boost, sequenceEntry.quantity);
                    }
                    break;
            }
            
            GrantRewardedVideoAdsRewardChangeEventMessage msg = 
                new GrantRewardedVideoAdsRewardChangeEventMessage();
            
            msg.bucketId = bucketId;
            msg.placementId = (int)placement;
            msg.sequenceId = sequenceEntry.sequenceId;
            if (userViews != null)
            {
                msg.startTimestamp = userViews.startTimestamp;
                msg.sequenceIndex = userViews.lastSequenceIndex;
            }
            msg.rewardType = RewardedVideoAdsRewardsManagerFactory.ITEM_REWARD;
            msg.rewardId = sequenceEntry.rewardId;
            msg.quantity = sequenceEntry.quantity;
            
            //for replay event token, we have to send its replay event start time
            if (appItem.BonusType==BonusType.BonusTypeReplayToken)
            {
                // The Int64 value is cast to int for the message field.
                msg.rewardTime = (int)startReplayEventLevelTime;
            }
            else
            {
                msg.rewardTime = (int)TimeUtils.Now;
            }

            ChangeEventController.Instance.AddChangeEvent(msg);            
        }
    }
}
