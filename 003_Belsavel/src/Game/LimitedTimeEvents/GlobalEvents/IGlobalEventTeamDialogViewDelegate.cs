/*
 * Callbacks a team event dialog view invokes when its leaderboard or info button is pressed.
 */
using UnityEngine;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public interface IGlobalEventTeamDialogViewDelegate
    {
        void HandleLeaderboardButtonPressed();
        void HandleInfoButtonPressed();
    }
}
