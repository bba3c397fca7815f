/*
 * Fills the rewarded-video prompt on the level completion screen from its controller. The body
 * text depends on the controller's view state, then the reward token count is shown and tracking
 * runs. The controller's viewState must be set before Configure is called. The watch button calls
 * PlayVideo, which the controller turns into tracked video playback.
 */
using System;
using UnityEngine;

using Belsavel.Core;
using Belsavel.RewardedVideoAds;
using Belsavel.Items;
using Belsavel.UI;

namespace Belsavel.Game
{
    public class LevelCompletionRewardedVideoAdsView : MonoBehaviour, IConfigurable<LevelCompletionRewardedVideoAdsViewController>
    {
        [SerializeField] FontController _bodyText;
        [SerializeField] FontController _rewardTokenCountText;
        
        LevelCompletionRewardedVideoAdsViewController _controller;
        public RectTransform rewardTokenIcon;

        public void Configure(LevelCompletionRewardedVideoAdsViewController controller)
        {
            _controller = controller;

            // Watch and WatchSucceeded both fall to the default case, which names the next
            // level-complete reward; if there is no next reward, the body text keeps whatever it
            // already had.
            switch (_controller.viewState) {
            case LevelCompletionRewardedVideoAdsViewController.ViewState.WatchFailed:
                IRewardedVideoAdsPlaybackManager playbackManager = RewardedVideoAdsPlaybackManagerFactory.GetRewardedVideoAdsPlaybackManager();
                // An SDK failure gets its own message; any other failed watch shows the generic
                // error.
                if (playbackManager.SdkFailed) {
                    _bodyText.text = AppStrings.Instance.StringForKey("REWARDED_VIDEO_ADS:SDK_FAILED");
                }
                else {
                    _bodyText.text = AppStrings.Instance.StringForKey("REWARDED_VIDEO_ADS:ERROR_MESSAGE");
                }
                break;
                
            case LevelCompletionRewardedVideoAdsViewController.ViewState.WatchSucceededAndReachedLimit:
                _bodyText.text = String.Format(AppStrings.Instance.StringForKey("REWARDED_VIDEO_ADS:VIDEO_PLAYED_LIMIT_REACHED"), TimeUtils.FormatInHMS(_controller.SecondsUntilNextVideo()));
                break;
                
            default:
                IRewardedVideoAdsConfig rewardConfig = RewardedVideoAdsConfigFactory.GetRewardedVideoAdsConfig();
                RewardedVideoAdsRewardSequenceEntryMessage nextReward = rewardConfig.NextReward(RewardedVideoAdsPlacement.RewardedVideoAdsPlacementLevelComplete);
                if (nextReward != null) {
                    IItem rewardItem = ItemFactory.LoadById<IItem>(nextReward.rewardId);
                    _bodyText.text = AppStrings.Instance.StringForKey("REWARDED_VIDEO_ADS:WATCH", rewardItem.Name);
                }
                break;
            }

            // Shows the quantity of the next reward, for example x3, or x0 when no reward is
            // scheduled.
            _rewardTokenCountText.text = String.Format("x{0}", _controller.RewardTokenCount());

            _controller.TrackAfterConfigure();
        }

        public void PlayVideo()
        {
            _controller.PlayVideo();
        }
    }
}
