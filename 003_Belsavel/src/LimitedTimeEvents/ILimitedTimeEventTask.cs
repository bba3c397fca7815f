/*
 * Event task: index, type, a data-downloaded check and a completion check.
 */
namespace Belsavel.LimitedTimeEvents {
    public interface ILimitedTimeEventTask {
        int TaskIndex { get; }
        int TaskType { get; }

        bool HasRelevantDataDownloaded();
        bool CanCompleteTask();
    }
}
