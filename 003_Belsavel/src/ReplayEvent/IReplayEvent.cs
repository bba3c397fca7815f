/*
 * Replay event definition: id, name, long start and end times, minimum level, rewards, performance
 * tier, display and payer bucket messages, and three tutorial ids.
 */
using Belsavel.Currency;
using Belsavel.Rewards;

namespace Belsavel.ReplayEvent
{
    public interface IReplayEvent
    {
        int EventId { get; }
        string Name { get; }
        long StartTime { get; }
        long EndTime { get; }
        int MinLevel { get; }
        ReplayEventRewardsMessage Rewards { get; }
        ReplayEventPerformanceTiersRewardsMessage PerformanceTiersRewards { get; }
        ReplayEventDisplayInfoMessage DisplayInfo { get; }
        ReplayEventPayerBucketsMessage ReplayEventPayerBuckets { get; }
        int WorldMapTutorialId { get; }
        int InGameTutorialId { get; }
        int GiveFreeTokensTutorialId {get;}
    }
}
