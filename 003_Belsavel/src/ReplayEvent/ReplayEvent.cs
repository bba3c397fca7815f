/*
 * A read-only view over a ReplayEventMessage that copes with a missing message. Every getter
 * returns 0, an empty string or null when the message is null. Only ReplayEventPayerBuckets can be
 * written, and its setter writes straight into the message.
 */
namespace Belsavel.ReplayEvent
{
    public class ReplayEvent: IReplayEvent
    {
        /// <summary>
        /// This may be null. Each getter checks for null before reading from it.
        /// </summary>
        private ReplayEventMessage _replayEventMessage;

        public ReplayEvent(ReplayEventMessage message)
        {
            _replayEventMessage = message;
        }

        public int EventId
        {
            // With a null message EventId is 0, so ReplayEventDictionary stores such an event
            // under key 0.
            get { return _replayEventMessage != null ? _replayEventMessage.eventId : 0; }
        }

        public string Name
        {
            get { return _replayEventMessage != null ? _replayEventMessage.name : string.Empty; }
        }

        public long StartTime
        {
            // ReplayEventManager compares StartTime and EndTime with the current time. A null
            // message gives 0 for both, so such an event counts as current only at time 0.
            get { return _replayEventMessage != null ? _replayEventMessage.startTime : 0; }
        }

        public long EndTime
        {
            get { return _replayEventMessage != null ? _replayEventMessage.endTime : 0; }
        }

        public int MinLevel
        {
            get { return _replayEventMessage != null ? _replayEventMessage.minLevel : 0; }
        }

        public ReplayEventRewardsMessage Rewards
        {
            get { return _replayEventMessage != null ? _replayEventMessage.rewards : null; }
        }

        public ReplayEventPerformanceTiersRewardsMessage PerformanceTiersRewards
        {
            get { return _replayEventMessage != null ? _replayEventMessage.performanceTiersRewards : null; }
        }

        public ReplayEventDisplayInfoMessage DisplayInfo
        {
            get { return _replayEventMessage != null ? _replayEventMessage.displayInfo : null; }
        }

        /// <summary>
        /// ReplayEventManager.IsReplayLevel requires these buckets to be non-null.
        /// </summary>
        public ReplayEventPayerBucketsMessage ReplayEventPayerBuckets
        {
            get { return _replayEventMessage != null ? _replayEventMessage.replayEventPayerBuckets : null; }
            // Writing needs a non-null message. With no message, this throws
            // NullReferenceException.
            set { _replayEventMessage.replayEventPayerBuckets = value; }
        }

        public int WorldMapTutorialId
        {
            get { return _replayEventMessage != null ? _replayEventMessage.worldMapTutorialId : 0; }
        }

        public int InGameTutorialId
        {
            get { return _replayEventMessage != null ? _replayEventMessage.inGameTutorialId : 0; }
        }
            
        public int GiveFreeTokensTutorialId
        {
            get { return _replayEventMessage != null ? _replayEventMessage.giveFreeTokensTutorialId : 0; }
        }
    }
}
