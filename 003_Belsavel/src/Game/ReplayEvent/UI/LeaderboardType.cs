/*
 * Replay event leaderboard tabs; the third member is HallOfFame, not Global.
 */
namespace Belsavel.Game.ReplayEvent.UI
{
    public enum LeaderboardType
    {
        Friends,
        Bucketed,
        HallOfFame,
    }
}
