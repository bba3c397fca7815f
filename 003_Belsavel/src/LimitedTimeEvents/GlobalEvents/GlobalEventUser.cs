/*
 * Wraps one leaderboard user message. ForeignUserInfo is built from its user info once at
 * construction, and the message's points are exposed; Points is virtual and the message field
 * protected, so subclasses can change how points are read.
 */
using Belsavel.Social;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    /// <summary>
    /// Stores a leaderboard user.
    /// </summary>
    public class GlobalEventUser
    {
        protected GlobalEventLeaderboardUserMessage _userMessage;
        private ForeignUserInfo _foreignUserInfo;

        public GlobalEventUser(GlobalEventLeaderboardUserMessage message)
        {
            _userMessage = message;
            _foreignUserInfo = new ForeignUserInfo(message.userInfo);
        }

        public ForeignUserInfo LeaderboardUserInfo
        {
            get { return _foreignUserInfo; }
        }

        public virtual long Points
        {
            get { return _userMessage.points; }
        }
    }
}
