/*
 * Builds a new GlobalEventProgressMessage holding the source's event id, bracket, team, points,
 * rewarded points, community points and rank. Setter writes through a wrapper on the copy leave
 * the source unchanged.
 */
using Belsavel.Core;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    public static class GlobalEventProgressMessageExtensions
    {
        public static GlobalEventProgressMessage Clone(this GlobalEventProgressMessage message)
        {
            return new GlobalEventProgressMessage()
            {
                promotionEventId = message.promotionEventId,
                bracketId = message.bracketId,
                teamId = message.teamId,
                points = message.points,
                rewardedPoints = message.rewardedPoints,
                communityPoints = message.communityPoints,
                rank = message.rank,
            };
        }
    }
}
