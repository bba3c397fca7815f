/*
 * Config for one leaderboard rewards row: the rank, held as a string, and its list of rewards.
 */
using System.Collections.Generic;
using Belsavel.Game.Rewards;
using UnityEngine;
namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public struct AppGlobalEventLeaderboardRewardsRowConfig
    {
        
        public string rank;
        public List<AppItemReward> rewards;
    }
}
