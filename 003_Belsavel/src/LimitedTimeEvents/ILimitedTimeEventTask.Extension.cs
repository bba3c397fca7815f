/*
 * Treats a task as valid when it is non-null and its runtime type is not exactly
 * NullLimitedTimeEventTask, matching the check used for events.
 */
namespace Belsavel.LimitedTimeEvents
{
    public static class ILimitedTimeEventTaskExtensions
    {
        public static bool IsValid(this ILimitedTimeEventTask timeEventTask)
        {
            if (timeEventTask == null) {
                return false;
            }
            return timeEventTask.GetType() != typeof (NullLimitedTimeEventTask);
        }
    }
}
