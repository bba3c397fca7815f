/*
 * Carries the state behind one rewarded-video panel: the placement, which of four display states
 * to show, and the playback delegate. Its methods read the rewarded-video config and user-view
 * counters through factories instead of holding that data, so each call reflects the current
 * config. WatchToEarnView creates it, WatchToEarnViewController sets viewState and the delegate,
 * and RewardedVideoAdsView reads both.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Items;
using Belsavel.Core;
using Belsavel.RewardedVideoAds;

namespace Belsavel.Game
{
    public class RewardedVideoAdsViewController
    {
		public enum ViewState
		{
			Watch,
			WatchFailed,
			WatchSucceeded,
			WatchSucceededAndReachedLimit,
		}

		/// <summary>
		/// Starts at Watch; WatchToEarnViewController changes it after playback or restores it
		/// after a rotation.
		/// </summary>
		public ViewState viewState = ViewState.Watch;

        public RewardedVideoAdsPlacement placement;
        public RewardedVideoAds.IRewardedVideoAdsPlaybackManagerDelegate playbackViewController;
        
        public RewardedVideoAdsViewController (RewardedVideoAdsPlacement placement)
        {
            this.placement = placement;
        }

        /// <summary>
        /// Logs the click with fixed labels first, then asks the playback manager to play, passing
        /// playbackViewController as the delegate for the outcome; if it was never set, null is
        /// passed.
        /// </summary>
        public void PlayVideo ()
        {
            JalneLioRewardedVideoAdsTracker.LogRewardedVideoAds((int)RewardedVideoAdsPlaybackViewActions.Click,
                "Click", "LevelFinishDialogWatchButton", "LevelFinishDialog", false);
            RewardedVideoAds.RewardedVideoAdsPlaybackManagerFactory
                .GetRewardedVideoAdsPlaybackManager()
                .PlayVideoWithDelegate(playbackViewController);
        }

        public int SecondsUntilNextVideo ()
        {
            return RewardedVideoAdsUserViewsFactory.GetRewardedVideoAdsUserViews().SecondsUntilNextVideo();
        }

        public int RewardTokenCount ()
        {
            return RewardTokenCount(placement);
        }

        /// <summary>
        /// Returns 0 when the config has no next reward for the placement, otherwise that reward's
        /// quantity.
        /// </summary>
        public static int RewardTokenCount (RewardedVideoAds.RewardedVideoAdsPlacement placement)
        {
            RewardedVideoAds.IRewardedVideoAdsConfig config = RewardedVideoAds.RewardedVideoAdsConfigFactory.GetRewardedVideoAdsConfig();
            RewardedVideoAdsRewardSequenceEntryMessage rewardEntry = config.NextReward(placement);
            if (rewardEntry == null) {
                return 0;
            }
            return rewardEntry.quantity;
        }

        public RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage NextReward(RewardedVideoAds.RewardedVideoAdsPlacement placement)
        {
            RewardedVideoAds.IRewardedVideoAdsConfig config = RewardedVideoAds.RewardedVideoAdsConfigFactory.GetRewardedVideoAdsConfig();
            return config.NextReward(placement);
        }

        public void TrackAfterConfigure()
        {
            // Only the limit-reached state logs here; every other state tracks nothing after
            // configuring.
            switch(viewState)
            {
                case RewardedVideoAdsViewController.ViewState.WatchSucceededAndReachedLimit:
                {
                    JalneLioRewardedVideoAdsTracker.LogRewardedVideoAds((int)RewardedVideoAdsPlaybackViewActions.ViewLimitReached, "ViewLimitReached");
                    break;
                }
            }
        }
    }
}
