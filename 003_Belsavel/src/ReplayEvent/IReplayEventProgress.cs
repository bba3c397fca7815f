/*
 * A user's replay event progress: event and user ids, token count and event start time.
 */
namespace Belsavel.ReplayEvent
{
    public interface IReplayEventProgress
    {
        int EventId { get; }
        int UserId { get; }
        int CurrentNumberOfReplayEventTokens { get; }
        long EventStartTime { get; }
    }
}
