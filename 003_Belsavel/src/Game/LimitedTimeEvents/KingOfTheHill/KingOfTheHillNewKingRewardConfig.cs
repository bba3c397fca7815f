/*
 * Plain data passed to the dethronement reward view: its controller, the rewards to show, and a
 * character image name.
 */
using System.Collections.Generic;
using GR = Belsavel.Game.Rewards;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    public class KingOfTheHillNewKingRewardConfig
    {
        public KingOfTheHillNewKingRewardViewController controller;
        public List<GR.AppItemReward> rewards;
        public string characterImage;
    }
}
