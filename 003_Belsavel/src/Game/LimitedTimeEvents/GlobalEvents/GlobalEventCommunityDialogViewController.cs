/*
 * Contracts for the global event community dialog view. The data source supplies the player's rank
 * and total points, the time left, and image names for the event goal and the basket; the delegate
 * receives leaderboard and info button presses. GlobalEventCommunityDialogViewConfig bundles one
 * data source and one delegate for handing to the view.
 */
using Belsavel.Core.ChangeEvents.UserData;
using Belsavel.DisplayNotice;
using Belsavel.Events;
using Belsavel.Game.Prefabs;
using Belsavel.Game.Store.Configuration;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents.Active;
using Belsavel.LimitedTimeEvents.GlobalEvents.Configuration;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Game.AssetConfig;
using Belsavel.Game.Rewards;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using UnityEngine;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public interface IGlobalEventCommunityDialogViewDataSource
    {
        int PlayerRank { get; }
        long PlayerTotalPoints { get; }
        string EventGoalImageName { get; }
        long TimeLeft { get; }
        string BasketImageName { get; }
    }

    public interface IGlobalEventCommunityDialogViewDelegate
    {
        void HandleLeaderboardButtonPressed();
        void HandleInfoButtonPressed();
    }

    public struct GlobalEventCommunityDialogViewConfig
    {
        public IGlobalEventCommunityDialogViewDataSource viewDataSource;
        public IGlobalEventCommunityDialogViewDelegate viewDelegate;
    }
}
