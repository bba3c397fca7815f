/*
 * Event predicate, taken by ActiveEventUserCanParticipateInForFilter.
 */
namespace Belsavel.LimitedTimeEvents {
    public interface ILimitedTimeEventFilter {
        bool IsValid(ILimitedTimeEvent limitedTimeEvent);
    }
}
