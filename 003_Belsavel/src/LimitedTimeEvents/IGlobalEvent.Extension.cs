/*
 * Extension helpers on ILimitedTimeEvent. IsValid treats null and NullLimitedTimeEvent as invalid,
 * and the guarded helpers then return false or 0 without calling into the event.
 */
using Belsavel.Core;

namespace Belsavel.LimitedTimeEvents
{
    public static class ILimitedTimeEventExtensions
    {
        public static bool IsValid(this ILimitedTimeEvent limitedTimeEvent)
        {
            if (limitedTimeEvent == null) {
                return false;
            }
            // Compares the exact runtime type, so a subclass of NullLimitedTimeEvent counts as
            // valid.
            return limitedTimeEvent.GetType() != typeof (NullLimitedTimeEvent);
        }

        /// <summary>
        /// Has no validity guard: it reads the current task index from the event's progress and
        /// returns the task at that index, so it needs a real event.
        /// </summary>
        public static ILimitedTimeEventTask GetCurrentTask(this ILimitedTimeEvent limitedTimeEvent)
        {
            var currentTaskIndex = limitedTimeEvent.GetEventProgress().CurrentTaskIndex;
            return limitedTimeEvent.GetTaskAtIndex(currentTaskIndex);
        }

        public static bool IsSingleTaskEvent(this ILimitedTimeEvent limitedTimeEvent)
        {
            if (!IsValid(limitedTimeEvent))
            {
                return false;
            }
            return limitedTimeEvent.GetTaskCount() == 1;
        }

        /// <summary>
        /// Returns the remaining time in seconds.
        /// </summary>
        public static int GetRemainingTime(this ILimitedTimeEvent limitedTimeEvent)
        {
            if (!IsValid(limitedTimeEvent))
            {
                return 0;
            }
            // Example: an EndTime of 1000 with the current time at 940 gives 60; once the end has
            // passed, the result is clamped to 0.
            return System.Math.Max(0, limitedTimeEvent.EndTime - (int)TimeUtils.Now);
        }
    }
}
