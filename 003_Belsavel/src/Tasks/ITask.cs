/*
 * Starts and stops a task, tests completion, and reads progress and target as double or as int.
 */
namespace Belsavel.Tasks
{
    public interface ITask
    {
        void Start();
        void Stop();

        bool IsComplete();
        double GetProgress();
        double GetTarget();

        int GetProgressAsInt();
        int GetTargetAsInt();
    }
}
