using Belsavel.Core;

namespace Belsavel.RewardedVideoAds
{
    /// <summary>
    /// Values are explicit and 10 to 19 are left unused, so numbers already stored or sent by the
    /// server keep their meaning; never renumber an entry.
    /// </summary>
    public enum RewardedVideoAdsPlacement
    {
        RewardedVideoAdsPlacementNone = 0,
        RewardedVideoAdsPlacementHUD = 1,
        RewardedVideoAdsPlacementTimerSpeedup = 2,
        RewardedVideoAdsPlacementLevelSelect = 3,
        RewardedVideoAdsPlacementLevelComplete = 4,
        RewardedVideoAdsPlacementFreeDart = 5,
        RewardedVideoAdsPlacementCallHotAirBalloon = 6,
        RewardedVideoAdsPlacementDailyBonus = 7,
        RewardedVideoAdsPlacementGameLobbyHUD = 8,
        RewardedVideoAdsPlacementSpin = 9,
        /// <summary>
        /// OutOfEnergy and OutOfMoves sit at 20 and 21 rather than straight after Spin.
        /// </summary>
        RewardedVideoAdsPlacementOutOfEnergy = 20,
        RewardedVideoAdsPlacementOutOfMoves = 21
    }

    /// <summary>
    /// Per-call completion callback; result is false when the video was skipped, dismissed early or
    /// failed.
    /// </summary>
    public interface IRewardedVideoAdsPlaybackManagerDelegate
    {
        void DidPlayVideo(bool result);
    }

    /// <summary>
    /// Check IsVideoAvailableForPlacement before PlayVideo, since playing with an empty queue does
    /// nothing.
    /// </summary>
    public interface IRewardedVideoAdsPlaybackManager
    {
        /// <summary>
        /// Subscribe to this event when you are interested in receiving notification that a video will be played.
        /// </summary>
        S8Event WillPlayVideo{get; set;}

        /// <summary>
        /// Subscribe to this event when you are interested in receiving notification that a video has been played.
        /// This event is called when the video finishes playing, or when the user dismisses it before it is fully watched,
        /// or if an error has occurred.
        ///
        /// Your handler must accept a param of type bool, which will be set to true if the video was played and false
        /// otherwise.
        /// </summary>
        S8Event<bool> DidPlayVideo{
            get;
            set;
        }

        /// <summary>
        /// Returns true if the SDK failed to initialize and we cannot show rewarded videos.
        /// </summary>
        bool SdkFailed {
            get;
        }

        /// <summary>
        /// Starts the automatic request timer for rewarded videos.
        /// </summary>
        void StartAutoRequest(float autoRequestDelay);

        /// <summary>
        /// Indicates whether a video is available for a given placement.
        /// </summary>
        bool IsVideoAvailableForPlacement(RewardedVideoAdsPlacement placement);

        /// <summary>
        /// Plays the next available video in the queue, if there is one.
        ///
        /// The video is dismissed automatically when it finishes playing. The player may also dismiss
        /// the video before it finishes it.
        ///
        /// If desired, be sure to subscribe to the DidPlayVideo event to receive notification
        /// that a video has completed.
        /// </summary>
        void PlayVideo();

        /// <summary>
        /// Plays the next available video in the queue, if there is one.
        ///
        /// The delegate is informed when the video has been played once or if the user dismissed the
        /// video before it was fully played.
        /// </summary>
        void PlayVideoWithDelegate(IRewardedVideoAdsPlaybackManagerDelegate delegate_);
    }

}
