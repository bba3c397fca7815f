/*
 * Receives the task itself on each progress update and on completion.
 */
namespace Belsavel.Tasks
{
    public interface ITaskDelegate
    {
        void OnTaskProgressUpdate(ITask task);
        void OnTaskComplete(ITask task);
    }
}
