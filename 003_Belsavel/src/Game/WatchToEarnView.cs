/*
 * Builds the watch-to-earn dialog's content. Configure makes a fresh
 * RewardedVideoAdsViewController for the placement with the WatchToEarnViewController as its
 * playback delegate, lets that controller pick which of _watchViews to show, then titles the
 * header with the next reward's item name. ConfigureRewardedVideoViews reruns the same selection
 * after playback with a controller carrying the new state.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.RewardedVideoAds;
using Belsavel.Items;
using Belsavel.ReplayEvent;

namespace Belsavel.Game
{
    public class WatchToEarnView : MonoBehaviour, IConfigurable<WatchToEarnViewController>
    {
        [SerializeField] private FontController _headerText = default(FontController);
        [SerializeField] private RewardedVideoAdsView[] _watchViews = default(RewardedVideoAdsView[]);

        private WatchToEarnViewController _controller;

        public void Configure (WatchToEarnViewController viewController)
        {
            _controller = viewController;

            // The new controller starts in Watch; during a rotation the selection step swaps in
            // the state from before the dialog was rebuilt.
            RewardedVideoAdsViewController rewardedVideoViewController = new RewardedVideoAdsViewController(_controller.placement);
            rewardedVideoViewController.playbackViewController = _controller;

            _controller.ConfigureRewardedVideoAdsViewForViewState(_watchViews, rewardedVideoViewController);

            RewardedVideoAdsRewardSequenceEntryMessage currentReward = rewardedVideoViewController.NextReward(_controller.placement);
            if (currentReward != null) {
                IItem rewardItem = ItemFactory.LoadById<IItem>(currentReward.rewardId);
                _headerText.text = AppStrings.Instance.StringForKey("REWARDED_VIDEO_ADS:START_TITLE", rewardItem.Name);
            }
        }

        public void ConfigureRewardedVideoViews (RewardedVideoAdsViewController viewController, int rewardTokenAmount)
        {
            _controller.ConfigureRewardedVideoAdsViewForViewState(_watchViews, viewController);
        }
    }
}
