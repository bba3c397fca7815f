/*
 * Holds the player's rewarded-video viewing data and works out how long they must wait before the
 * next video. The constructor registers each new instance with `RewardedVideoAdsUserViewsFactory`,
 * so the most recently built instance is the one callers get. `HandleDataUpdated` replaces null
 * timestamp and sequence collections, so later reads need not check them. The sequence and
 * placement lookups create missing entries on demand. The wait calculation prunes old timestamps
 * and then checks each limiter rule in the config.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Alerts;
using Belsavel.Core.Analytics;
using Belsavel.Core.Protobuf;

namespace Belsavel.RewardedVideoAds
{
    public class RewardedVideoAdsUserViews : GameContextModel<RewardedVideoAdsUserViewsMessage>, IRewardedVideoAdsUserViews
    {
        public RewardedVideoAdsUserViews()
        {
            RewardedVideoAdsUserViewsFactory.SetRewardedVideoAdsUserViews(this);
        }

        /// <summary>
        /// Returns early when `Data` is null, leaving nothing to normalise. `placements` is not
        /// filled in here, which is why `UserViewsForPlacement` checks it for null itself.
        /// </summary>
        protected override void HandleDataUpdated(RewardedVideoAdsUserViewsMessage data)
        {
            if (Data == null)
            {
                return;
            }

            // Ensure no nulls in the message because callers shouldn't have to check every single time
            if (Data.seenVideoTimestamps == null)
            {
                Data.seenVideoTimestamps = new List<int>();
            }

            if (Data.sequences == null)
            {
                Data.sequences = new UserRewardedVideoAdsRewardSequenceDictionaryMessage();
            }
        }

        /// <summary>
        /// Returns null when there is no data. Otherwise it returns the live list, so adding or
        /// removing entries changes the stored data directly.
        /// </summary>
        List<int> SeenVideoTimestamps
        {
            get
            {
                if (!HasData())
                {
                    return null;
                }

                return Data.seenVideoTimestamps;
            }
        }

        /// <summary>
        /// Returns null when there is no data. Otherwise it returns the stored entry for
        /// `sequenceId`, first adding a new empty one if none exists. Callers can therefore change
        /// the returned object and have the change kept.
        /// </summary>
        public UserRewardedVideoAdsRewardSequenceDataMessage UserViewsForSequence(int sequenceId)
        {
            if (!HasData())
            {
                return null;
            }

            // Use the valueOrDefault method to make sure we can call it repeatedly
            UserRewardedVideoAdsRewardSequenceDataMessage dataMessage = Data.sequences.data.GetValueOrDefault(sequenceId);
            if (dataMessage == null)
            {
                dataMessage = new UserRewardedVideoAdsRewardSequenceDataMessage();
                Data.sequences.data.Add(sequenceId, dataMessage);
            }

            return dataMessage;
        }

        /// <summary>
        /// Works like `UserViewsForSequence`, but the map is keyed by the enum cast to `int`. It
        /// also returns null when `placements` itself is null.
        /// </summary>
        public UserRewardedVideoAdsRewardPlacementDataMessage UserViewsForPlacement(RewardedVideoAdsPlacement placementId)
        {
            if (!HasData() || ((Data.placements) == null))
            {
                return null;
            }
                
            // Use the valueOrDefault method to make sure we can call it repeatedly
            UserRewardedVideoAdsRewardPlacementDataMessage dataMessage = Data.placements.data.GetValueOrDefault((int) placementId);
            if (dataMessage == null)
            {
                dataMessage = new UserRewardedVideoAdsRewardPlacementDataMessage();
                Data.placements.data.Add((int) placementId, dataMessage);
            }
                
            return dataMessage;
        }

        public void AddSeenVideoTimestamp(int time)
        {
            SeenVideoTimestamps.Add(time);
        }

        /// <summary>
        /// Returns the seconds until every limiter rule allows another video, or 0 when no rule is
        /// at its limit.
        /// </summary>
        public int SecondsUntilNextVideo()
        {
            IRewardedVideoAdsConfig rewardedVideoAdsConfig = RewardedVideoAdsConfigFactory.GetRewardedVideoAdsConfig();
            int now = (int)TimeUtils.Now;

            // Drops timestamps from the front while each is older than `now` minus
            // `MaxInterval()`. It stops at the first entry still in range, so only a leading run
            // is removed.
            while(SeenVideoTimestamps.Count > 0 && SeenVideoTimestamps[0] + rewardedVideoAdsConfig.MaxInterval() < now)
            {
                SeenVideoTimestamps.RemoveAt(0);
            }

            int secondsToWait = 0;
            // Each limiter rule allows `videos` views per `seconds` window. The result is the
            // longest wait any rule imposes.
            for(int i = 0; i < rewardedVideoAdsConfig.Limiter.Count; i++)
            {
                int videoInterval = rewardedVideoAdsConfig.Limiter[i].videos;
                int secondsInterval = rewardedVideoAdsConfig.Limiter[i].seconds;

                // A rule with fewer than one video is ignored, as is a rule whose count exceeds
                // the total number of stored timestamps.
                if(videoInterval < 1) continue;

                if(SeenVideoTimestamps.Count < videoInterval) continue;

                int counterBoundaryIndex = -1;
                // Finds the first timestamp inside the rule's window, strictly after `now -
                // seconds`.
                for(int j = 0; j < SeenVideoTimestamps.Count; j++)
                {
                    if(SeenVideoTimestamps[j] > now - secondsInterval)
                    {
                        counterBoundaryIndex = j;
                        break;
                    }
                }
                // Skips the rule when no timestamp is in the window, or when the timestamps from
                // the boundary onward number fewer than the rule allows.
                if((counterBoundaryIndex < 0) || SeenVideoTimestamps.Count - counterBoundaryIndex < videoInterval) continue;

                // The wait lasts until the boundary timestamp leaves the window. Example:
                // now=1000, seconds=600 and videos=3 with timestamps [700,800,900]. The boundary
                // is index 0, the count is 3, so the wait is 700+600-1000=300.
                secondsToWait = Math.Max(SeenVideoTimestamps[counterBoundaryIndex] + secondsInterval - now, secondsToWait);
            }

            return secondsToWait;
        }
    }

    /// <summary>
    /// Global access point for the current user-views instance. Until one is set it returns a
    /// single shared `NullRewardedVideoAdsUserViews`, created on first use.
    /// </summary>
    public class RewardedVideoAdsUserViewsFactory
    {
        static IRewardedVideoAdsUserViews _rewardedVideoAdsUserViews;
        static IRewardedVideoAdsUserViews _defaultRewardedVideoAdsUserViews;

        public static IRewardedVideoAdsUserViews GetRewardedVideoAdsUserViews()
        {
            if (_rewardedVideoAdsUserViews == null)
            {
                return GetDefaultRewardedVideoAdsUserViews();
            }
            return _rewardedVideoAdsUserViews;
        }

        static IRewardedVideoAdsUserViews GetDefaultRewardedVideoAdsUserViews()
        {
            if (_defaultRewardedVideoAdsUserViews == null)
            {
                _defaultRewardedVideoAdsUserViews = new NullRewardedVideoAdsUserViews();
            }
            return _defaultRewardedVideoAdsUserViews;
        }

        /// <summary>
        /// Replaces any earlier instance. Passing null makes `GetRewardedVideoAdsUserViews` fall
        /// back to the null object again.
        /// </summary>
        public static void SetRewardedVideoAdsUserViews(IRewardedVideoAdsUserViews rewardedVideoAdsUserViews)
        {
            _rewardedVideoAdsUserViews = rewardedVideoAdsUserViews;
        }
    }
}
