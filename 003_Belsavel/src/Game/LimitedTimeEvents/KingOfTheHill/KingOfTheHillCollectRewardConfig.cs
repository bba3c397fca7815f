/*
 * Carries what KingOfTheHillCollectRewardView.Configure needs: the controller called by the main
 * button, the item rewards to lay out, and a background sprite name that is loaded only when
 * non-empty.
 */
using Belsavel.Core;
using Belsavel.Game.Rewards;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.UI;
using Belsavel.Rewards;
using Belsavel.Unity;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.Levels;
using Belsavel.LimitedTimeEvents;
using Belsavel.Game.LimitedTimeEvents;
using UnityEngine.SocialPlatforms;
using Belsavel.DisplayNotice;
using Belsavel.Game.LimitedTimeEvents.KingOfTheHill.DisplayNotice;
using Belsavel.Core.Async;
using Belsavel.UI.Snapshotter;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill {
    public class KingOfTheHillCollectRewardConfig {
        public KingOfTheHillCollectRewardViewController controller;
        public List<AppItemReward> rewards;
        public string collectRewardBackgroundName;
    }
}
