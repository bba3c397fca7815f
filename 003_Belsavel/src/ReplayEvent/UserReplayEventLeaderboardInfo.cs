/*
 * Exposes the current user's replay-event league from a lazily created shared game-context model,
 * returning 0 until data is present.
 */
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.ReplayEvent;

namespace Belsavel.ReplayEvent
{
	public class UserReplayEventLeaderboardInfo : GameContextModel<UserReplayEventLeaderboardInfoMessage>
	{
        private static UserReplayEventLeaderboardInfo _instance;

        public static UserReplayEventLeaderboardInfo Instance
		{
			get
			{
                if (_instance == null)
                {
                    _instance = new UserReplayEventLeaderboardInfo();
                }
                return _instance;
            }
		}

		public int getUserLeague()
		{
			if (HasData()) {
				return Data.league;
			}
			return 0;
		}

		protected override void HandleOnDispose ()
		{
            // The static is cleared so the next Instance access builds a fresh model after
            // disposal.
            _instance = null;
            base.HandleOnDispose ();
		}
	}
}
