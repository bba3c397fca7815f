/*
 * Reward info view setup: its controller and the league id to show.
 */
namespace Belsavel.Game.ReplayEvent.UI
{
    public struct ReplayEventRewardInfoViewConfig
    {
        public ReplayEventRewardInfoViewController controller;
        public int leagueId;
    }
}
