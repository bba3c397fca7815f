/*
 * Decides whether failures should be tracked, and offers a Cleanup.
 */
namespace Belsavel.Core
{
    public interface IFailureTrackerDelegate
    {
        bool ShouldTrackFailures();

        void Cleanup();
    }
}
