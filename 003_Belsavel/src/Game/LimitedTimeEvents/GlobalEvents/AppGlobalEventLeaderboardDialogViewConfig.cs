/*
 * Config for the global event leaderboard dialog view, carrying its controller.
 */
namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public struct AppGlobalEventLeaderboardDialogViewConfig
    {
        public AppGlobalEventLeaderboardDialogViewController controller;
    }
}
