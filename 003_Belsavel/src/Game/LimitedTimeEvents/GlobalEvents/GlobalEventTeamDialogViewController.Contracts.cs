/*
 * Contracts for the global event team dialog: the data source gives the player's rank and total
 * points, the event goal image name and the time left, and the config struct pairs it with an
 * IGlobalEventTeamDialogViewDelegate.
 */
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents.UserData;
using Belsavel.DisplayNotice;
using Belsavel.Game.Prefabs;
using Belsavel.Game.Rewards;
using Belsavel.Game.Store.Configuration;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents.Configuration;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.LimitedTimeEvents.GlobalEvents.Active;
using Belsavel.Core;
using Belsavel.Game.AssetConfig;
using Belsavel.LimitedTimeEvents.Prefabs;
using Belsavel.LimitedTimeEvents.GlobalEvents;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public interface IGlobalEventTeamDialogViewDataSource
    {
        int PlayerRank { get; }
        long PlayerTotalPoints { get; }
        string EventGoalImageName { get; }
        long TimeLeft { get; }
    }
    
    public struct GlobalEventTeamDialogViewConfig
    {
        public IGlobalEventTeamDialogViewDataSource viewDataSource;
        public IGlobalEventTeamDialogViewDelegate viewDelegate;
    }
}
