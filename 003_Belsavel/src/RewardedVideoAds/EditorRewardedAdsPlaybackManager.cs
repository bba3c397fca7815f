/*
 * Simulates rewarded video playback without any ad SDK, using only the user-views cooldown and the
 * placement config. PlayVideo raises WillPlayVideo and then reports the cooldown check as its
 * result right away. A success records a seen-video timestamp, which is what starts the next
 * cooldown. A delegate given to PlayVideoWithDelegate hears the result once and is cleared before
 * the DidPlayVideo event fires.
 */
using System;
using Belsavel.Core;
using Belsavel.UI;


namespace Belsavel.RewardedVideoAds
{
    /// <summary>
    /// Editor playback manager for the Rewarded Video Ad feature.
    /// No ad SDK is involved; playback succeeds immediately whenever a video
    /// would be available to the user.
    /// </summary>
    /// 
    public class EditorRewardedAdsPlaybackManager : IRewardedVideoAdsPlaybackManager
    {

        public EditorRewardedAdsPlaybackManager()
        {
            WillPlayVideo = new S8Event();
            DidPlayVideo = new S8Event<bool>();
        }

        public S8Event WillPlayVideo { get; set; }
        public S8Event<bool> DidPlayVideo { get; set; }
        /// <summary>
        /// Always false, since there is no SDK here that could fail.
        /// </summary>
        public bool SdkFailed { get { return false; } }
        public IRewardedVideoAdsPlaybackManagerDelegate Delegate { get; private set; }

        public void StartAutoRequest(float autoRequestDelay)
        {
            // nothing to do here            
        }

        public bool IsVideoAvailableForPlacement(RewardedVideoAdsPlacement placement)
        {
            if (!IsVideoAvailable())
            {
                return false;
            }
            
            IRewardedVideoAdsConfig config = RewardedVideoAdsConfigFactory.GetRewardedVideoAdsConfig();
            
            if (!config.IsPlacementAvailable(placement))
            {
                return false;
            }
            return true;
        }

        public void PlayVideo()
        {
            WillPlayVideo.Invoke();
            // WillPlayVideo fires even when the result will be false. For example, with
            // SecondsUntilNextVideo returning 30, listeners see WillPlayVideo and then
            // DidPlayVideo(false).
            NotifyDidPlayVideo(IsVideoAvailable());
        }

        public void PlayVideoWithDelegate(IRewardedVideoAdsPlaybackManagerDelegate delegate_)
        {
            Delegate = delegate_;
            PlayVideo();
        }

        // *******************************
        // Private methods
        // *******************************
        private bool IsVideoAvailable()
        {
            IRewardedVideoAdsUserViews userViews = Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsFactory.GetRewardedVideoAdsUserViews();
            // Any positive wait blocks playback, while zero or a negative value counts as
            // available.
            if (userViews.SecondsUntilNextVideo() > 0)
            {
                return false;
            }

            return true;
        }

        private void NotifyDidPlayVideo(bool result)
        {
            // In the SDK-backed implementation, this is processed after checking the ad result (that's where 
            // SecondsUntilNextVideo is updated).
            if (result)
            {
                IRewardedVideoAdsUserViews userViews = Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsFactory.GetRewardedVideoAdsUserViews();
                userViews.AddSeenVideoTimestamp ((int) TimeUtils.Now);
            }

            if (Delegate != null)
            {
                Delegate.DidPlayVideo(result);
                // Cleared after one call, so a later PlayVideo without a delegate does not report
                // to it again.
                Delegate = null;
            }

            DidPlayVideo.Invoke(result);
        }
    }
}
