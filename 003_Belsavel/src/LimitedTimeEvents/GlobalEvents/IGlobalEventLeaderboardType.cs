/*
 * Leaderboard row: read-only points, settable rank, point delimiter, bar type and reward list.
 */
namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    public interface IGlobalEventLeaderboardType
    {
        long  Points { get; }
        int   Rank { get; set; }
        int   PointDelimiter { get; set; }
        LeaderboardBarType BarType { get; set; }
        System.Collections.Generic.List<Belsavel.Rewards.IReward> RewardsList { get; set; }
    }
    
    /// <summary>
    /// Same name and members as the King of the Hill LeaderboardBarType; qualify it when both
    /// namespaces are imported.
    /// </summary>
    public enum LeaderboardBarType
    {
        None,
        PointDelimiter
    }
}
