/*
 * Gives the list of leaderboard ranks and the rewards for a given rank.
 */
using System.Collections.Generic;
using Belsavel.Game.Rewards;
using Belsavel.Rewards;
using Belsavel.Core;
namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public interface IAppGlobalEventLeaderboardRewardsData
    {
        List<IReward> RewardsForRank(int i);
        List<int> Ranks { get; }
    }
}
