/*
 * A settable and readable progress value stored as a double.
 */
namespace Belsavel.Tasks
{
    public interface ITaskProgress
    {
        void SetProgress(double progress);
        double GetProgress();
    }
}
