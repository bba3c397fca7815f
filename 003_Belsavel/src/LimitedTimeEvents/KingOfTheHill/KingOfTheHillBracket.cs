/*
 * Wraps one bracket of the king-of-the-hill event as sent by the server. The constructor copies
 * ids, reward messages and dethronement intervals out of the message, and builds a sorted rank
 * list for leaderboard lookups. The king-related properties read and write the wrapped message
 * directly, so local changes alter that message in place. Reward properties build reward objects
 * through KingOfTheHillEventManager.Instance, so they depend on that singleton.
 * KingOfTheHillBracketDictionary rebuilds an id-keyed lookup of these wrappers on each data
 * update, and the manager finds the current bracket through it.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Rewards;
using Belsavel.Puzzle;
using Belsavel.Social;
using Belsavel.LimitedTimeEvents;
using Belsavel.ServerSideIAP;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillBracket
	{
		/// <summary>
		/// Kept after construction because the current king, recent kings and enthronement time are
		/// read from and written back into this message, not copied.
		/// </summary>
		KingOfTheHillBracketMessage _bracketMessage;
		long                        _id;
		int                         _promotionEventId;
		PuzzleItemRewardListMessage _enthronementRewards;
		PuzzleItemRewardListMessage _dethronementRewards;
		List<int>                   _dethronementIntervals;
		Dictionary<int, PuzzleItemRewardListMessage> _leaderboardRewards;
		List<int>                   _leaderboardRanks;
		
		public KingOfTheHillBracket(KingOfTheHillBracketMessage bracketMessage)
		{
			_bracketMessage = bracketMessage;
			_id = bracketMessage.id;
			_promotionEventId = bracketMessage.promotionEventId;
			_enthronementRewards = bracketMessage.enthronementRewards;
			_dethronementRewards = bracketMessage.dethronementRewards;
			if (bracketMessage.dethronementIntervals != null)
			{
				_dethronementIntervals = bracketMessage.dethronementIntervals;
			}
			else
			{
				// An empty list stands in for a missing one, so DethronementIntervals is never
				// null and DethronementQuantities can loop over it directly.
				_dethronementIntervals = new List<int>();
			}
			
			_leaderboardRewards = new Dictionary<int, PuzzleItemRewardListMessage>();
			_leaderboardRanks = new List<int>();
			if (bracketMessage.leaderboardRewards != null)
			{
				foreach (int rank in bracketMessage.leaderboardRewards.data.Keys)
				{
					PuzzleItemRewardListMessage rewardMessage = bracketMessage.leaderboardRewards.data[rank];
					_leaderboardRanks.Add(rank);
					_leaderboardRewards.Add(rank, rewardMessage);
				}
				// Ascending order is required by LeaderboardRewardsForRank, which takes the first
				// threshold that is greater than or equal to the requested rank.
				_leaderboardRanks.Sort();
			}
		}
		
		public long   Id { get { return _id; } }
		public int PromotionEventId { get { return _promotionEventId; } }
		public ForeignUserInfo CurrentKingUserInfo {
			// A new wrapper is built on every read.
			get { return new ForeignUserInfo(_bracketMessage.currentKingUserInfo); }
			set {
				if (value != null)
				{
					_bracketMessage.currentKingUserInfo = value.Message();
				}
				else
				{
					// A null assignment stores an empty message instead of null, so later reads
					// still have a message to wrap.
					_bracketMessage.currentKingUserInfo = new ForeignUserInfoMessage();
				}
			}
		}
		public List<ForeignUserInfo> RecentKingUserInfos {
			get {
				List<ForeignUserInfo> userInfos = new List<ForeignUserInfo>();
				if (_bracketMessage.recentKingUserInfos != null)
				{
					for (int i = 0; i < _bracketMessage.recentKingUserInfos.Count; ++i)
					{
						userInfos.Add(new ForeignUserInfo(_bracketMessage.recentKingUserInfos[i]));
					}
				}
				return userInfos;
			}
		}
		public void InsertRecentKingUserInfo(ForeignUserInfo userInfo)
		{
			if (_bracketMessage.recentKingUserInfos == null)
			{
				_bracketMessage.recentKingUserInfos = new List<ForeignUserInfoMessage>();
			}
			// New entries go to index 0, so the list runs from most recent king to oldest.
			_bracketMessage.recentKingUserInfos.Insert(0, userInfo.Message());
		}
		
		public long EnthronementTime { get { return _bracketMessage.enthronementTime; } set { _bracketMessage.enthronementTime = value; } }
		public List<Belsavel.Rewards.IReward> EnthronementRewards { get { return KingOfTheHillEventManager.Instance.CreateItemRewardList(_enthronementRewards, true); } }
		public List<Belsavel.Rewards.IReward> DethronementRewards { get { return KingOfTheHillEventManager.Instance.CreateItemRewardList(_dethronementRewards, true, KingOfTheHillEventManager.Instance.DethronementQuantities()); } }
		public List<int> DethronementIntervals { get { return _dethronementIntervals; } }
		public List<int> LeaderboardRanks { get { return _leaderboardRanks; } }
		/// <summary>
		/// Each configured rank is the upper bound of a reward tier. With ranks {3, 10, 50}, rank 1
		/// maps to 3, rank 7 maps to 10 and rank 50 maps to 50. Rank 60 runs past every threshold,
		/// so the method returns null, as it also does when no ranks are configured.
		/// </summary>
		public List<Belsavel.Rewards.IReward> LeaderboardRewardsForRank(int rank)
		{
			int index = 0;
			for (; index < _leaderboardRanks.Count; ++index)
			{
				if (rank <= _leaderboardRanks[index])
				{
					break;
				}
			}
			if (index < _leaderboardRanks.Count)
			{
				return KingOfTheHillEventManager.Instance.CreateItemRewardList(_leaderboardRewards[_leaderboardRanks[index]]);
			}
			else
			{
				return null;
			}
		}
		
	}
	
	
	public class KingOfTheHillBracketDictionary : GameContextModel<KingOfTheHillBracketListMessage, KingOfTheHillBracketDictionary>
	{
		Dictionary<long, KingOfTheHillBracket> _bracketDictionary = new Dictionary<long, KingOfTheHillBracket>();
		
		public  KingOfTheHillBracketDictionary()
		{
			
		}
		
		public KingOfTheHillBracket GetBracketByBracketId(long bracketId)
		{
			return _bracketDictionary.GetValueOrDefault(bracketId);
		}
		
		protected override void HandleDataUpdated (KingOfTheHillBracketListMessage data)
		{
			// Clearing first means brackets missing from the new data are dropped. Null data
			// leaves the dictionary empty.
			_bracketDictionary.Clear();
			if (data == null || data.values == null)
			{
				return;
			}
			
			for (int i = 0; i < data.values.Length; ++i)
			{
				KingOfTheHillBracket bracket = new KingOfTheHillBracket(data.values[i]);
				// Dictionary.Add throws if two messages carry the same id.
				_bracketDictionary.Add(bracket.Id, bracket);
			}
		}
	}

}
