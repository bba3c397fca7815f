/*
 * Leaderboard row that also carries the user's ForeignUserInfo.
 */
using Belsavel.Social;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    public interface IGlobalEventLeaderboardUser : IGlobalEventLeaderboardType
    {
        ForeignUserInfo LeaderboardUserInfo { get; }
    }
}
