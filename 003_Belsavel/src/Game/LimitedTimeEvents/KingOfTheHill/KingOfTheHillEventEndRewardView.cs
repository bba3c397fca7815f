/*
 * Fills the event-end reward dialog in one of two layouts: a dethronement panel, or a leaderboard
 * panel with body text. Each layout has its own arrays of reward slots, plus signs, item images
 * and quantity labels, which are handed to AppItemRewardViewUtil.SetupRewardViews along with the
 * rewards. Background and character sprites are loaded asynchronously only when both the image
 * field and its name are present. The collect button only logs a tracking event.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Game.Rewards;

using Belsavel.LimitedTimeEvents.KingOfTheHill;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    public class KingOfTheHillEventEndRewardView : MonoBehaviour, IConfigurable<KingOfTheHillEventEndRewardViewConfig>
    {
        [SerializeField] private GameObject _leaderboardView;
        [SerializeField] private GameObject _dethronementView;

        [SerializeField] private FontController _bodyText;

        [SerializeField] private GameObject[]   _dethroneRewardViews;
        [SerializeField] private GameObject[]   _dethronePlusSignViews;
        [SerializeField] private Image[]        _dethroneRewardItemImages;
        [SerializeField] private FontController[] _dethroneRewardItemQuantityLabels;

        [SerializeField] private GameObject[]   _leaderboardRewardViews;
        [SerializeField] private GameObject[]   _leaderboardPlusSignViews;
        [SerializeField] private Image[]        _leaderboardRewardItemImages;
        [SerializeField] private FontController[] _leaderboardRewardItemQuantityLabels;

        [SerializeField] private Image _backgroundImage;
        [SerializeField] private Image _characterImage;

        public void Configure(KingOfTheHillEventEndRewardViewConfig config)
        {
            // Only a Dethronement type picks the dethronement panel; every other type value falls
            // through to the leaderboard layout.
            if (config.type == KingOfTheHillEventEndViewType.KingOfTheHillEventEndViewTypeDethronement)
            {
                _leaderboardView.SetActive(false);
                _dethronementView.SetActive(true);
                // The dethronement path leaves _bodyText untouched, because its config carries no
                // body text.
                AppItemRewardViewUtil.SetupRewardViews(config.rewards, _dethroneRewardViews, _dethronePlusSignViews, _dethroneRewardItemImages, _dethroneRewardItemQuantityLabels);
            }
            else
            {
                _leaderboardView.SetActive(true);
                _dethronementView.SetActive(false);
                _bodyText.text = config.bodyText;
                AppItemRewardViewUtil.SetupRewardViews(config.rewards, _leaderboardRewardViews, _leaderboardPlusSignViews, _leaderboardRewardItemImages, _leaderboardRewardItemQuantityLabels);
            }

            // An empty name, which the controller supplies for notices without images, skips the
            // load and keeps whatever sprite the prefab already has.
            if (_backgroundImage != null && !string.IsNullOrEmpty(config.backgroundImage))
            {
                _backgroundImage.AsyncLoadSprite(config.backgroundImage);
            }

            if (_characterImage != null && !string.IsNullOrEmpty(config.characterImage))
            {
                _characterImage.AsyncLoadSprite(config.characterImage);
            }
        }

        public void OnCollectButtonPressed()
        {
            KingOfTheHillEventProgress progress = KingOfTheHillEventManager.Instance.GetCurrentEventProgress();
            int currentBracketId = KingOfTheHillEventManager.Instance.GetCurrentBracketId();

            // The player's current points are logged with the bracket id; the other numeric fields
            // are zero.
            KingOfTheHillTracker.LogKingOfTheHill("KohEventStage", "LeaderboardPrizeDialog", 6, "Click", currentBracketId, 0, progress.Points, 0L, string.Empty);
        }
    }
}
