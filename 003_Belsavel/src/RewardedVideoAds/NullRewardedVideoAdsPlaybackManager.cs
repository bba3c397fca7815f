/*
 * A playback manager that never plays or loads video. Availability is always false, request and
 * play calls do nothing, and the two events exist only so that handlers can attach.
 */
using Belsavel.Core;

namespace Belsavel.RewardedVideoAds
{
    public class NullRewardedVideoAdsPlaybackManager : IRewardedVideoAdsPlaybackManager
    {
        public NullRewardedVideoAdsPlaybackManager()
        {
            // These events are never raised, so subscribers' mute and unmute handlers never run.
            WillPlayVideo = new S8Event();
            DidPlayVideo = new S8Event<bool>();
            S8Debug.LogMethod();
        }

        public S8Event WillPlayVideo { get; set; }
        public S8Event<bool> DidPlayVideo { get; set; }

        public IRewardedVideoAdsPlaybackManagerDelegate Delegate { get; set; }

        public bool SdkFailed { get; set; }

        public void StartAutoRequest(float autoRequestDelay)
        {
            AssertConfigNotSet();
        }

        public bool IsVideoAvailableForPlacement(RewardedVideoAdsPlacement placement)
        {
            AssertConfigNotSet();
            return false;
        }

        public void RequestVideo()
        {
            AssertConfigNotSet();
        }

        public void PlayVideo()
        {
            AssertConfigNotSet();
        }

        public void PlayVideoWithDelegate(IRewardedVideoAdsPlaybackManagerDelegate delegate_)
        {
            AssertConfigNotSet();
        }

        /// <summary>
        /// Empty, so calls to the members here have no effect.
        /// </summary>
        private void AssertConfigNotSet()
        {
        }
    }
}
