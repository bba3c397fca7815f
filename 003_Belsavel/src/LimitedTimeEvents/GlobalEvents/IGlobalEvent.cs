/*
 * Contract for a global event's type and point multiplier tiers; NullGlobalEvent is the empty
 * implementation.
 */
using Belsavel.Core;
using Belsavel.Rewards;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    public interface IGlobalEvent
    {
        GlobalEventType EventType { get; }
        int[] PointMultiplierTiers { get; }
    }
}
