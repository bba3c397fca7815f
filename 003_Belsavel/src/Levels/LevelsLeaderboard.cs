using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Social;

namespace Belsavel.Levels
{
	/// <summary>
	/// The "Leaderboard" game context model: friends' scores per level and each friend's furthest
	/// level, asked of the server again once older than the leaderboard cache time.
	/// </summary>
	public class LevelsLeaderboard : GameContextModel<ILevelsLeaderboardMessage, LevelsLeaderboard>
	{
		private LevelsLeaderboardMessage M
		{
			get { return Data != null ? Data.LeaderboardMessage : null; }
		}

		public void RequestIfStale()
		{
			if (M != null && M.creationTime + AppConstants.Instance.LeaderboardCacheTime > TimeUtils.Now)
			{
				return;
			}
			new RequestBuilder(new GetLeaderboardMessage { RequestMessage = new RequestMessage("getLeaderboard"), facebookAccessToken = FacebookHelper.Instance.MyAccessToken }).Perform();
		}

		public ILevelsLeaderboardLevelMessage LeaderboardForLevel(int levelId)
		{
			object level;
			if (M == null || M.progress == null || M.progress.data == null || !M.progress.data.TryGetValue(levelId, out level))
			{
				return null;
			}
			return level as ILevelsLeaderboardLevelMessage;
		}

		/// <summary>
		/// Furthest level to the fbuids of the friends who reached it; null without data.
		/// </summary>
		public Dictionary<int, List<string>> FriendFurthestLevelProgress
		{
			get
			{
				if (M == null || M.friends == null || M.friends.data == null)
				{
					return null;
				}
				var progress = new Dictionary<int, List<string>>();
				foreach (var pair in M.friends.data)
				{
					var friend = pair.Value as ILevelsLeaderboardFriendMessage;
					if (friend == null || friend.FriendMessage == null)
					{
						continue;
					}
					List<string> fbuids;
					int level = friend.FriendMessage.furthestLevel;
					if (!progress.TryGetValue(level, out fbuids))
					{
						fbuids = new List<string>();
						progress[level] = fbuids;
					}
					fbuids.Add(pair.Key);
				}
				return progress;
			}
		}

		/// <summary>
		/// The fbuids of the friends whose furthest level this is; null when there are none.
		/// </summary>
		public List<string> FbuidsForFurthestLevel(int levelId)
		{
			var progress = FriendFurthestLevelProgress;
			List<string> fbuids;
			return progress != null && progress.TryGetValue(levelId, out fbuids) ? fbuids : null;
		}
	}
}
