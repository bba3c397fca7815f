/*
 * Fills in one rewarded-video panel from a RewardedVideoAdsViewController. Configure reads the
 * controller's placement and viewState, pulls the next reward from the rewarded-video config, and
 * sets the icon, body text and token count before letting the controller log. PlayVideo only
 * forwards a button press to the controller, so Configure must run first or _controller is null.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game
{
    public class RewardedVideoAdsView : MonoBehaviour, IConfigurable<RewardedVideoAdsViewController>
    {
        [SerializeField] private FontController _bodyText = default(FontController);
        [SerializeField] private LocalizableText _localizeableText = default(LocalizableText);
        [SerializeField] private FontController _rewardTokenCountText = default(FontController);

        public UnityEngine.UI.Image rewardTokenIcon;

        private RewardedVideoAdsViewController _controller;

        public void Configure (RewardedVideoAdsViewController controller)
        {
            _controller = controller;

            // A null entry means no reward is queued for the placement; rewardItem then stays
            // null, the icon is left as it was and the default text gets an empty item name.
            Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage rewardEntry = _controller.NextReward(_controller.placement);
            Belsavel.Items.IItem rewardItem = rewardEntry != null ? Belsavel.Items.ItemFactory.LoadById<Belsavel.Items.IItem>(rewardEntry.rewardId) : null;
            if (rewardTokenIcon != null && rewardItem != null) {
                rewardTokenIcon.AsyncLoadSprite(rewardItem.Icon);
            }

            switch (_controller.viewState) {
                case RewardedVideoAdsViewController.ViewState.WatchFailed:
                    RewardedVideoAds.IRewardedVideoAdsPlaybackManager playbackManager = RewardedVideoAds.RewardedVideoAdsPlaybackManagerFactory.GetRewardedVideoAdsPlaybackManager();
                    // Failure text depends on the playback manager's SdkFailed flag: one message
                    // when it is set, a general error message otherwise.
                    if (playbackManager.SdkFailed) {
                        _bodyText.text = AppStrings.Instance.StringForKey("REWARDED_VIDEO_ADS:SDK_FAILED");
                    } else {
                        _bodyText.text = AppStrings.Instance.StringForKey("REWARDED_VIDEO_ADS:ERROR_MESSAGE");
                    }
                    break;
                case RewardedVideoAdsViewController.ViewState.WatchSucceededAndReachedLimit:
                    // The wait comes from the user-view counters, e.g. 3725 seconds is passed
                    // through TimeUtils.FormatInHMS and fills the localized string's placeholder.
                    _bodyText.text = string.Format(AppStrings.Instance.StringForKey("REWARDED_VIDEO_ADS:VIDEO_PLAYED_LIMIT_REACHED"), TimeUtils.FormatInHMS(_controller.SecondsUntilNextVideo()));
                    break;
                default:
                    _bodyText.text = AppStrings.Instance.StringForKey(_localizeableText.LocalizationKey, rewardItem != null ? rewardItem.Name : string.Empty);
                    break;
            }

            if (_rewardTokenCountText != null) {
                // Shows the next reward's quantity, e.g. a quantity of 5 reads "x5", or "x0" when
                // no reward is queued.
                _rewardTokenCountText.text = string.Format("x{0}", _controller.RewardTokenCount());
            }

            _controller.TrackAfterConfigure();
        }

        public void PlayVideo ()
        {
            _controller.PlayVideo();
        }
    }
}
