/*
 * Global event data: its type and an array of point multiplier tiers.
 */
namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    public interface IGlobalEvent
    {
        GlobalEventType EventType { get; }
        int[] PointMultiplierTiers { get; }
    }
}
