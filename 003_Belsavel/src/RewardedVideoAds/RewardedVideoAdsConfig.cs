/*
 * Server-fed rewarded-video config. For each placement, it resolves a reward sequence and picks
 * the next reward entry from the user's viewing progress. Creating an instance registers it with
 * RewardedVideoAdsConfigFactory. Placement availability combines the user's view balance, whether
 * a sequence exists, and the reward manager chosen for the entry's reward type. Granting advances
 * the user's progress, starts the cooldown window when the sequence is back at its first entry,
 * and uses up one view from a positive balance before handing off to the granter.
 * HandleDataUpdated raises ConfigUpdated whenever new data arrives.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.RewardedVideoAds
{
    public class RewardedVideoAdsConfig : GameContextModel
        <RewardedVideoAdsConfigMessage>,
        IRewardedVideoAdsConfig
    {
        public RewardedVideoAdsConfig()
        {
            ConfigUpdated = new S8Event();
            // Registers itself in the constructor, so the most recently created instance is the
            // one the factory returns.
            RewardedVideoAdsConfigFactory.SetRewardedVideoAdsConfig(this);
        }
        
        public S8Event ConfigUpdated { get;set; }
        public string AppId
        {
            get { return Data == null ? null : Data.appId; }
        }

        public string SecurityToken
        {
            get { return Data == null ? null : Data.clientSecurityToken; }
        }

        public string UserId
        {
            get { return Data == null ? null : Data.userId; }
        }

        public int BucketId
        {
            // A zero ID when no data has loaded.
            get { return Data == null ? new int() : Data.bucketId; }
        }

        public int ConditionGroupId
        {
            get { return Data == null ? new int() : Data.conditionGroupId; }
        }

        public List<RewardedVideoAdsLimiterMessage> Limiter
        {
            get
            {
                // Returns a fresh empty list when there is no data, so changes to it are not kept.
                return Data == null || Data.limiter == null
                    ? new List<RewardedVideoAdsLimiterMessage>()
                    : Data.limiter;
            }
        }

        public int MaxInterval()
        {
            // The longest limiter interval, or 0 when there are none. For example, limiters of 30,
            // 300 and 60 seconds give 300.
            var max = 0;
            for (var i = 0; i < Limiter.Count; i++)
            {
                max = Math.Max(Limiter[i].seconds, max);
            }
            return max;
        }

        public int? UserViewsAvailableForPlacement(
            RewardedVideoAdsPlacement placement)
        {
            IRewardedVideoAdsUserViews userViews =
                RewardedVideoAdsUserViewsFactory
                    .GetRewardedVideoAdsUserViews();
            UserRewardedVideoAdsRewardPlacementDataMessage
                userViewsForPlacement =
                    userViews.UserViewsForPlacement(placement);

            // Null means no record for the placement, which the following comment treats as
            // unlimited views. Otherwise the result is the remaining balance.
            return userViewsForPlacement == null ? null :
            // return null if user has unlimited views
                userViewsForPlacement.balance as int?;
            // return number of views balance
        }

        public int ViewCapForPlacement(RewardedVideoAdsPlacement placement)
        {
            // A placement missing from the map gives a cap of 0.
            var placementToSequence =
                Data.placements.data.GetValueOrDefault((int)placement);

            if (placementToSequence == null)
            {
                return 0;
            }

            var viewCap = placementToSequence.viewCap;
            return viewCap;
        }

        public bool IsPlacementAvailable(RewardedVideoAdsPlacement placement)
        {
            var userViewsAvailable = UserViewsAvailableForPlacement(placement);
            // Only a known balance of zero or less blocks the placement. A null balance lets the
            // other checks decide.
            if (userViewsAvailable != null && userViewsAvailable <= 0)
                return false;

            var sequence = SequenceForPlacement(placement);
            if (sequence == null)
            {
                return false;
            }

            var sequenceEntry = NextReward(placement);
            // The reward manager is chosen by the entry's reward type. An unregistered type gets
            // one whose CanGrantReward is false.
            return RewardedVideoAdsRewardsManagerFactory
                .GetRewardedVideoAdsRewardsManager(sequenceEntry)
                .CanGrantReward(sequenceEntry);
        }

        public void GrantRewardsForPlacement(
            RewardedVideoAdsPlacement placement,
            IRewardedVideoAdsRewardsGranter granter)
        {
            var sequence = SequenceForPlacement(placement);
            // Uses the same entry that NextReward would return, so the reward granted matches the
            // one shown as available.
            var sequenceEntry = NextEntryForSequence(sequence);
            if (sequenceEntry == null)
            {
                return;
            }

            var userViews = RewardedVideoAdsUserViewsFactory
                .GetRewardedVideoAdsUserViews();
            var userViewsForSequence =
                userViews.UserViewsForSequence(sequence.sequenceId);
            if (userViewsForSequence != null)
            {
                // Records this entry as the user's latest position in the sequence.
                userViewsForSequence.lastSequenceIndex = sequenceEntry.sequenceIndex;
            }
            // Landing on the first entry means the sequence has just restarted, so the cooldown
            // window starts from now.
            if (userViewsForSequence != null &&
                userViewsForSequence.lastSequenceIndex ==
                sequence.rewards[0].sequenceIndex)
            {
                userViewsForSequence.startTimestamp = (int)TimeUtils.Now;
            }

            var userViewsAvailable = UserViewsAvailableForPlacement(placement);
            // The balance is used up only when it is known and positive. An unlimited (null)
            // balance is left alone.
            if (userViewsAvailable != null && userViewsAvailable > 0)
            {
                var userViewsForPlacement =
                    userViews.UserViewsForPlacement(placement);
                userViewsForPlacement.balance--;
            }

            // A null granter still advances progress and the balance, but grants nothing.
            if (granter != null)
            {
                granter.GrantRewards(sequenceEntry, userViewsForSequence,
                    placement, BucketId);
            }
        }

        public RewardedVideoAdsRewardSequenceEntryMessage NextReward(
            RewardedVideoAdsPlacement placement)
        {
            var sequence = SequenceForPlacement(placement);
            if (sequence == null)
            {
                return null;
            }

            var sequenceEntry = NextEntryForSequence(sequence);
            return sequenceEntry;
        }

        private RewardedVideoAdsRewardSequenceMessage SequenceForPlacement(
            RewardedVideoAdsPlacement placement)
        {
            // Returns null unless data, placements and sequences are all loaded.
            if (!HasData() || Data.placements == null ||
                Data.placements.data == null || Data.sequences == null ||
                Data.sequences.data == null)
                return null;

            var placementToSequence =
                Data.placements.data.GetValueOrDefault((int)placement);

            if (placementToSequence == null)
            {
                return null;
            }

            return Data.sequences.data.GetValueOrDefault(
                placementToSequence.sequenceId);
        }

        /// <summary>
        /// Picks the next reward. After the cooldown, or for a user with no record, it is the first
        /// entry. Otherwise it is the first entry whose index is past lastSequenceIndex. Once all
        /// are used, the last entry repeats. For example, with indices 0, 1 and 2: last 1 gives 2,
        /// and last 2 gives 2 again.
        /// </summary>
        private RewardedVideoAdsRewardSequenceEntryMessage NextEntryForSequence(
            RewardedVideoAdsRewardSequenceMessage sequence)
        {
            if (sequence == null || sequence.rewards.Count < 1)
            {
                return null;
            }

            var userViews = RewardedVideoAdsUserViewsFactory
                .GetRewardedVideoAdsUserViews();
            var userViewsForSequence = userViews.UserViewsForSequence(
                sequence.sequenceId);

            if (IsPastCooldown(userViewsForSequence, sequence))
            {
                return sequence.rewards[0];
            }

            // IsPastCooldown returns true for null user views, so this loop only runs with a user
            // record present.
            for (var i = 0; i < sequence.rewards.Count; i++)
            {
                var sequenceEntry = sequence.rewards[i];
                if (userViewsForSequence == null &&
                    sequenceEntry.sequenceIndex > 0 ||
                    sequenceEntry.sequenceIndex >
                    userViewsForSequence.lastSequenceIndex)
                {
                    return sequenceEntry;
                }
            }

            var returnSequenceEntry = sequence.rewards[sequence.rewards.Count - 1];
            return returnSequenceEntry;
        }

        private bool IsPastCooldown(
            UserRewardedVideoAdsRewardSequenceDataMessage userViews,
            RewardedVideoAdsRewardSequenceMessage sequence)
        {
            if (userViews == null)
            {
                return true;
            }

            // A zero start means the sequence was never started, so it counts as past the
            // cooldown.
            if (userViews.startTimestamp == 0)
            {
                return true;
            }

            // The check is strict. For example, start 1000 and cooldown 3600 are past the cooldown
            // at now 4601 but not at 4600.
            if (userViews.startTimestamp + sequence.cooldown < TimeUtils.Now)
            {
                return true;
            }
            return false;
        }

        protected override void HandleDataUpdated(
            RewardedVideoAdsConfigMessage data)
        {
            ConfigUpdated.Invoke();
        }
    }
}
