/*
 * Holds the state and actions for the rewarded-video prompt on the level completion screen. It
 * reads reward and limit data from the rewarded-video factories and logs clicks and limit hits.
 */
using UnityEngine;

using Belsavel.Core;
using Belsavel.RewardedVideoAds;
using Belsavel.JalneLio;
using Belsavel.UI;
using Belsavel.Items;

namespace Belsavel.Game
{
    public class LevelCompletionRewardedVideoAdsViewController
    {
        /// <summary>
        /// Passed to the playback manager as its delegate when a video is played.
        /// </summary>
        public LevelCompletionViewController levelCompletionViewController;

        public enum ViewState
        {
            Watch = 0,
            WatchFailed = 1,
            WatchSucceeded = 2,
            WatchSucceededAndReachedLimit = 3
        }

        public ViewState viewState;

        public void PlayVideo()
        {
            JalneLioRewardedVideoAdsTracker.LogRewardedVideoAds(RewardedVideoAdsLogActionType.RewardedVideoAdsLogActionTypeClick, "Click", "LevelFinishDialogWatchButton", "LevelFinishDialog", false);
            RewardedVideoAdsPlaybackManagerFactory.GetRewardedVideoAdsPlaybackManager().PlayVideoWithDelegate(levelCompletionViewController as IRewardedVideoAdsPlaybackManagerDelegate);
        }

        public int SecondsUntilNextVideo()
        {
            return RewardedVideoAdsUserViewsFactory.GetRewardedVideoAdsUserViews().SecondsUntilNextVideo();
        }

        /// <summary>
        /// Returns the quantity of the next level-complete reward, or 0 when the config has none.
        /// </summary>
        public int RewardTokenCount()
        {
            var rewardRequest = RewardedVideoAdsConfigFactory.GetRewardedVideoAdsConfig().NextReward(RewardedVideoAdsPlacement.RewardedVideoAdsPlacementLevelComplete);
            if (rewardRequest == null){
                return 0;
            }
            return rewardRequest.quantity;
        }

        /// <summary>
        /// Only the limit-reached state produces a log entry; other states log nothing here.
        /// </summary>
        public void TrackAfterConfigure()
        {
            switch (viewState) {
                case ViewState.WatchSucceededAndReachedLimit:
                    JalneLioRewardedVideoAdsTracker.LogRewardedVideoAds(RewardedVideoAdsLogActionType.RewardedVideoAdsLogActionTypeViewLimitReached, "ViewLimitReached");
                    break;
            }
        }
    }
}
