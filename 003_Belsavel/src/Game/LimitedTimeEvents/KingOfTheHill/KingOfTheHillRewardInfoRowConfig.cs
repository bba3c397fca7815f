/*
 * One reward info row: a rank held as text plus its list of rewards.
 */
using System.Collections.Generic;
using Belsavel.Game.Rewards;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    public struct KingOfTheHillRewardInfoRowConfig
    {
        public string rank;
        public List<AppItemReward> rewards;
    }
}
