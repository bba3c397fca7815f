/*
 * Declares two three-member enums, numbered from zero in declaration order, and a plain struct
 * holding two int counts.
 */
using Belsavel.DataMessages;

namespace Belsavel.ReplayEvent
{

    public enum LeaderboardBarType
    {
        None,
        Promotion,
        Demotion
    }

    public enum LeagueAdvancement
    {
        LeagueDemotion,
        LeagueSame,
        LeaguePromotion
    }

    public struct PassFailCount
    {
        public int passCount;
        public int failCount;
    }

}
