/*
 * Holds the token count for one user in one run of a replay event, identified by event id and
 * start time. One constructor copies a server message. The other builds a zero-token record for
 * the current user and takes the start time from the registered replay event dictionary. After
 * construction, only the token count can change.
 */
namespace Belsavel.ReplayEvent
{
    public class ReplayEventProgress : IReplayEventProgress
    {
        private int _userId;
        private int _eventId;
        private int _currentNumberOfReplayEventTokens;
        private long _eventStartTime;

        /// <summary>
        /// A null message makes this constructor throw.
        /// </summary>
        public ReplayEventProgress(ReplayEventProgressMessage eventProgressMessage)
        {
            _userId = eventProgressMessage.userId;
            _eventId = eventProgressMessage.eventId;
            _currentNumberOfReplayEventTokens = eventProgressMessage.currentNumberOfReplayEventTokens;
            _eventStartTime = eventProgressMessage.eventStartTime;
        }

        public ReplayEventProgress(int eventId)
        {
            _userId = Belsavel.Core.UserInfo.Instance.Id;
            _eventId = eventId;
            _currentNumberOfReplayEventTokens = 0;
            _eventStartTime = 0L;
            // If the id is unknown, or the fallback dictionary is active, the start time stays 0.
            var replayEvent = ReplayEventDictionaryFactory.GetReplayEventDictionary().LoadByEventId(eventId);
            if (replayEvent != null)
            {
                _eventStartTime = replayEvent.StartTime;
            }
        }

        public int EventId
        {
            get { return _eventId; }
        }

        public int UserId
        {
            get { return _userId; }
        }

        public int CurrentNumberOfReplayEventTokens
        {
            get { return _currentNumberOfReplayEventTokens; }
            set { _currentNumberOfReplayEventTokens = value; }
        }

        public long EventStartTime
        {
            get { return _eventStartTime; }
        }
    }
}
