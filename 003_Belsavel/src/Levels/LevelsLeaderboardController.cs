/*
 * Builds a ranked list of leaderboard rows for one level and handles gifting from those rows.
 * Initialize asks the leaderboard model for fresh data when connected, then merges friends' scores
 * for the level, the player's own score and fake scores, sorts them high to low and numbers ranks
 * from 1. SendGift passes one row's fbuid to the caller's gift action, marks the row gifted and
 * refreshes the view.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.GameContext;
using Belsavel.Social;

namespace Belsavel.Levels
{
	/// <summary>
	/// Builds the rows of a level's friends leaderboard: the friends' scores (asked of the server
	/// again when stale), the player's own score and any fake scores, highest first. Gifting goes
	/// through the action the caller sets.
	/// </summary>
	public class LevelsLeaderboardController
	{
		public class FakeScore
		{
			public int score;
			public string picture;
			public string name;
		}

		public class Entry
		{
			public string fbuid;
			public string name;
			public string picture;
			public int score;
			public int rank;
			public bool isMe;
			public bool isFake;
			public bool canSendGift;
		}

		public int myScore;
		public int levelId;
		public int giftItemId;
		public string giftMessage;
		public string giftDialogTitle;
		public bool showFBRewardView;
		public int fbReward;
		public Action fbConnectAction;
		public Action fbInviteAction;
		public Func<string, bool> cantSendGiftFunction;
		public Action<List<string>, int, string, string> fbSendGiftAction;
		/// <summary>
		/// Each key becomes a fake row's fbuid, and the value gives that row's name, picture and
		/// score.
		/// </summary>
		public Dictionary<string, FakeScore> fakeScores = new Dictionary<string, FakeScore>();

		private readonly LevelsLeaderboardView _view;
		private readonly List<Entry> _entries = new List<Entry>();

		public LevelsLeaderboardController(LevelsLeaderboardView view)
		{
			_view = view;
		}

		public IList<Entry> Entries
		{
			get { return _entries; }
		}

		public bool IsConnected
		{
			get { return FacebookHelper.Instance.IsConnected; }
		}

		/// <summary>
		/// Reads levelId, myScore, fakeScores and cantSendGiftFunction, so set them before calling;
		/// rows use whatever leaderboard data is present at that moment.
		/// </summary>
		public void Initialize()
		{
			if (IsConnected)
			{
				LevelsLeaderboard.Instance.RequestIfStale();
			}
			_entries.Clear();
			var level = LevelsLeaderboard.Instance.LeaderboardForLevel(levelId);
			var friends = FacebookFriendsPlayingGame.Instance.FriendsPlayingGame;
			// Friends' rows are added only when connected and the level has scores; otherwise only
			// the player's own row and fake rows appear.
			if (IsConnected && level != null && level.LevelMessage != null && level.LevelMessage.scores != null)
			{
				foreach (var pair in level.LevelMessage.scores.data)
				{
					FacebookFriendPlayingGameMessage friend = null;
					if (friends != null && friends.data != null)
					{
						friends.data.TryGetValue(pair.Key, out friend);
					}
					// A friend's score is kept only when that friend is in the friends-playing
					// list with a non-empty name.
					if (friend == null || string.IsNullOrEmpty(friend.fbName))
					{
						continue;
					}
					_entries.Add(new Entry
					{
						fbuid = pair.Key,
						name = friend.fbName,
						picture = FacebookHelper.Instance.GraphProfilePictureUrlForFbuid(pair.Key, "square"),
						score = pair.Value,
						canSendGift = cantSendGiftFunction == null || !cantSendGiftFunction(pair.Key),
					});
				}
			}
			// A zero or negative score adds no row; the player's row has no name, which the view
			// shows as Me.
			if (myScore > 0)
			{
				_entries.Add(new Entry { score = myScore, isMe = true });
			}
			foreach (var pair in fakeScores)
			{
				_entries.Add(new Entry { fbuid = pair.Key, name = pair.Value.name, picture = pair.Value.picture, score = pair.Value.score, isFake = true });
			}
			// List.Sort is not stable, so tied scores may come out in any order, but ties still
			// get distinct ranks; for example, 50, 30, 30 becomes 1, 2, 3.
			_entries.Sort((a, b) => b.score.CompareTo(a.score));
			for (int i = 0; i < _entries.Count; i++)
			{
				_entries[i].rank = i + 1;
			}
		}

		public void SendGift(Entry entry)
		{
			if (entry == null || entry.isMe || entry.isFake || !entry.canSendGift || fbSendGiftAction == null)
			{
				return;
			}
			fbSendGiftAction(new List<string> { entry.fbuid }, giftItemId, giftMessage, giftDialogTitle);
			// Blocks a second gift from this row until Initialize rebuilds the rows and asks
			// cantSendGiftFunction again.
			entry.canSendGift = false;
			if (_view != null)
			{
				_view.Refresh();
			}
		}
	}
}
