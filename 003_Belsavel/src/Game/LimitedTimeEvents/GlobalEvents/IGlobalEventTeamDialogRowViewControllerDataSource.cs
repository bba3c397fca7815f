/*
 * Supplies a team row view controller with the event id and the team image name.
 */
using Belsavel.Core.ChangeEvents.UserData;
using Belsavel.DisplayNotice;
using Belsavel.Game.Prefabs;
using Belsavel.Game.Rewards;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents.Configuration;
using UnityEngine;
using Belsavel.LimitedTimeEvents.GlobalEvents.Active;
using Belsavel.Core;
using Belsavel.Game.AssetConfig;
using Belsavel.LimitedTimeEvents.Prefabs;
using Belsavel.LimitedTimeEvents.GlobalEvents;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
   public interface IGlobalEventTeamDialogRowViewControllerDataSource
    {
        int EventId { get; }
        string TeamImageName { get; }
    }
}
