/*
 * Data for one team row in the global event team dialog: rank, color, total points, name, goal and
 * team image names, whether it is the player's team and whether it is winning, its rewards, and a
 * ticker list of GlobalEventUser entries. The config struct carries only this data source.
 */
using System.Collections.Generic;
using Belsavel.Game.Rewards;
using Belsavel.LimitedTimeEvents.Prefabs;
using UnityEngine;
using Belsavel.Core;
using Belsavel.LimitedTimeEvents.GlobalEvents;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public interface IGlobalEventTeamDialogRowViewDataSource
    {
        int TeamRank { get; }
        Color TeamColor { get; }
        long TeamTotalPoints { get; }
        string TeamName { get; }
        string EventGoalImageName { get; }
        string TeamImageName { get; }
        bool IsPlayersTeam { get; }
        bool TeamIsWinning { get; }
        List<AppItemReward> Rewards { get; }
        List<GlobalEventUser> Ticker { get; }
    }
    
    public struct GlobalEventTeamDialogRowViewConfig
    {
        public IGlobalEventTeamDialogRowViewDataSource viewDataSource;
    }
}
