/*
 * Displays the King of the Hill reward collection dialog. Configure stores the controller, lays
 * out rewards in the serialized slots through AppItemRewardViewUtil, and loads the background only
 * when both the image and a name exist. The main button logs a click and then defers to the
 * controller, so Configure must run first.
 */
using Belsavel.Core;
using Belsavel.Game.Rewards;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.UI.Snapshotter;
using Belsavel.Core.Async;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill {
    public class KingOfTheHillCollectRewardView : MonoBehaviour, IConfigurable<KingOfTheHillCollectRewardConfig> {
        KingOfTheHillCollectRewardViewController _controller;
        
        [SerializeField]
        private GameObject[] _rewardViews;

        [SerializeField]
        private GameObject[] _plusSignViews;

        [SerializeField]
        private Image[] _rewardItemImages;

        [SerializeField]
        private FontController[] _rewardItemQuantityLabels;

        [SerializeField]
        private Image _collectRewardBackground;

        public void Configure(KingOfTheHillCollectRewardConfig config) {
            _controller = config.controller;
            AppItemRewardViewUtil.SetupRewardViews(config.rewards, _rewardViews, _plusSignViews, _rewardItemImages, _rewardItemQuantityLabels);
            if (_collectRewardBackground != null && !string.IsNullOrEmpty(config.collectRewardBackgroundName)) {
                _collectRewardBackground.AsyncLoadSprite(config.collectRewardBackgroundName);
            }
        }

        public void OnMainButtonPressed() {
            var koh = KingOfTheHillEventManager.Instance.GetCurrentEventProgress();
            var bracketId = KingOfTheHillEventManager.Instance.GetCurrentBracketId();
            // The click is logged before the controller is called, with the current bracket and
            // points. Event progress must exist here, because koh.Points is read.
            KingOfTheHillTracker.LogKingOfTheHill("KohEventStage", "CrownWinDialog", 2, "Click", bracketId, 0, koh.Points, 0, string.Empty);
            _controller.OnMainButtonPressed();
        }
    }
}
