/*
 * Pairs a leaderboard user message with a rank and a bar type that other code assigns. The rank
 * starts at 0. ReplayEventManager reads rank and userMessage.userId to find the player's place.
 */
using Belsavel.Core;

namespace Belsavel.ReplayEvent
{
    public class ReplayEventLeaderboardUser
    {
        private ReplayEventLeaderboardUserMessage _userMessage;
        private int _rank;

        public LeaderboardBarType barType;

        public ReplayEventLeaderboardUser(ReplayEventLeaderboardUserMessage message)
        {
            _userMessage = message;
        }

        public ReplayEventLeaderboardUserMessage userMessage
        {
            get { return _userMessage; }
        }

        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
    }
} //namespace
