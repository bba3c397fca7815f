/*
 * One limited-time event: id, integer start and end times, type, minimum level, global event type
 * and data, lifecycle state checks, indexed tasks and user progress.
 */
namespace Belsavel.LimitedTimeEvents {
    public interface ILimitedTimeEvent {
        int EventId { get; }
        int StartTime { get; }
        int EndTime { get; }
        int EventType { get; }
        int MinLevel { get; }
        bool IsGlobalEvent { get; }     
        Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventType GlobalEventType { get; }
        Belsavel.LimitedTimeEvents.GlobalEvents.IGlobalEvent GlobalEventData { get; }

        bool IsUpcomingEvent();
        bool IsActiveEvent();
        bool IsExpiredEvent();
        bool IsAlmostExpiredEvent();
        bool HasUserStarted();

        /// <summary>
        /// GetTaskCount gives the bound for indices passed to GetTaskAtIndex.
        /// </summary>
        int GetTaskCount();
        ILimitedTimeEventTask GetTaskAtIndex(int taskIndex);

        LimitedTimeEventProgress GetEventProgress();
    }
}
