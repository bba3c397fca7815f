/*
 * Turns the leaderboard message held by a shared game-context model into three ranked lists:
 * friends, bucket and hall of fame. RankAllLists rebuilds each list from Data every time it runs,
 * clearing the old entries first. Each list is sorted by progress from highest to lowest and then
 * given dense ranks, so tied progress shares a rank. In the friend and bucket lists, the current
 * user's server progress is replaced by the cached local progress for the current replay event.
 * The bucket list also gets promotion and demotion bar markers taken from per-league shared
 * constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.AppConstants;

namespace Belsavel.ReplayEvent
{
    public class ReplayEventProgressLeaderboard : GameContextModel<ReplayEventProgressLeaderboardMessage> {
        /// <summary>
        /// Created lazily by Instance and cleared in HandleOnDispose, so the next Instance access
        /// after disposal builds a fresh model with empty lists.
        /// </summary>
        private static ReplayEventProgressLeaderboard _instance;

        public List<ReplayEventLeaderboardUser> _friendList = new List<ReplayEventLeaderboardUser>();
        public List<ReplayEventLeaderboardUser> _bucketedList = new List<ReplayEventLeaderboardUser>();
        public List<ReplayEventLeaderboardUser> _hallOfFameList = new List<ReplayEventLeaderboardUser>();

        public static ReplayEventProgressLeaderboard Instance {
			get {
				if (_instance == null) {
				    _instance = new ReplayEventProgressLeaderboard();
				}
				return _instance;
			}
		}

        public List<ReplayEventLeaderboardUser> FriendList {
			get { return _friendList; }
		}

		public List<ReplayEventLeaderboardUser> BucketedList {
			get { return _bucketedList; }
		}

		public List<ReplayEventLeaderboardUser> HallOfFameList {
			get { return _hallOfFameList; }
		}

		public void RankAllLists()
		{
			RankFriendList();
			RankBucketedList();
			RankHallOfFameList();
		}

		protected override void HandleOnDispose ()
		{
			// The static is cleared before base disposal so that Instance builds a new model next
			// time instead of returning the disposed one.
			_instance = null;
			base.HandleOnDispose ();
		}

		private void RankFriendList()
		{
			_friendList.Clear();

			if(HasData() && Data.friendsList != null && Data.friendsList.values != null)
			{
				for(int i=0; i<Data.friendsList.values.Length; i++)
				{
					ReplayEventLeaderboardUser user = new ReplayEventLeaderboardUser(Data.friendsList.values[i]);
					_friendList.Add(user);
				}
			}
            // If there are no friends then we do not show anybody
            // The bucketed list can be empty even if you have friends signed in
            if (_friendList.Count != 0)
            {
                // A non-empty friend list can only come from the HasData branch above, so Data is
                // set here. The current user is taken from the bucket list, because the friends
                // list holds only other users.
                if (Data.bucketedList != null && Data.bucketedList.values != null)
                {
                    IReplayEvent currentEvent = ReplayEventManager.Instance.GetCurrentReplayEvent();
                    for (int i = 0; i < Data.bucketedList.values.Length; i++)
                    {
                        if (Data.bucketedList.values[i].userId == UserInfo.Instance.Id)
                        {
                            ReplayEventLeaderboardUser user = new ReplayEventLeaderboardUser(Data.bucketedList.values[i]);
                            user.userMessage.progress = ReplayEventManager.Instance.GetCachedReplayEventProgress(currentEvent);
                            _friendList.Add(user);
                        }
                    }

                }
                // Sort orders progress from lowest to highest and Reverse turns that into highest
                // first. List.Sort is not stable, so tied entries may come out in any order.
                _friendList.Sort(delegate(ReplayEventLeaderboardUser x, ReplayEventLeaderboardUser y)
                {
                    return x.userMessage.progress.CompareTo(y.userMessage.progress);
                });
                _friendList.Reverse();

                RankList(_friendList);
            }
        }

		/// <summary>
		/// Gives dense ranks to a list already sorted from highest progress down. The first entry
		/// is rank 1, and the rank rises by one only when progress differs from the previous entry.
		/// For example, progress 90, 90, 70, 50 gets ranks 1, 1, 2, 3.
		/// </summary>
		private void RankList(List<ReplayEventLeaderboardUser> userList)
		{
            int rank = 1;
            if (userList.Count == 0)
            {
                return;
            }
            userList[0].rank = rank;
            for(int i = 1; i < userList.Count; i++)
			{
                if(userList[i].userMessage.progress != userList[i-1].userMessage.progress)
                {
                    rank += 1;
                }
                userList[i].rank = rank;
			}
		}

		private void RankBucketedList()
		{
			_bucketedList.Clear();

			if(HasData() && Data.bucketedList != null && Data.bucketedList.values != null)
			{
                IReplayEvent currentEvent = ReplayEventManager.Instance.GetCurrentReplayEvent();
                for (int i = 0; i < Data.bucketedList.values.Length; i++)
				{
                    ReplayEventLeaderboardUser user = new ReplayEventLeaderboardUser(Data.bucketedList.values[i]);
                    // Only the current user's entry gets the cached local progress; every other
                    // user keeps the server value.
                    if(Data.bucketedList.values[i].userId == UserInfo.Instance.Id)
                    {
                        user.userMessage.progress = ReplayEventManager.Instance.GetCachedReplayEventProgress(currentEvent);
                    }
					_bucketedList.Add(user);
				}

				_bucketedList.Sort(delegate(ReplayEventLeaderboardUser x, ReplayEventLeaderboardUser y)
				                    { return x.userMessage.progress.CompareTo(y.userMessage.progress); });
				_bucketedList.Reverse();

				RankList(_bucketedList);
                // This must run after RankList, because AddZoneBar reads the ranks just assigned.
                AddZoneBar();
			}
		}

        /// <summary>
        /// The Promotion bar goes on the last entry ranked just above the promotion zone, and the
        /// Demotion bar on the last entry holding the demotion rank; the league comes from the
        /// first entry. Example: promotionZone 3, demotionZone 3, ranks 1, 2, 2, 3, 4. The second
        /// rank-2 entry gets Promotion because the next entry is rank 3. The rank-3 entry gets
        /// Demotion because the next is rank 4, and the loop then stops.
        /// </summary>
        private void AddZoneBar()
        {
            if (_bucketedList.Count == 0)
            {
                return;
            }
            int thisLeauge = _bucketedList[0].userMessage.league;
            int promotionZone = SharedConstants.Instance.ReplayEventPromotions.GetValueOrDefault(thisLeauge);
            int demotionZone = SharedConstants.Instance.ReplayEventDemotions.GetValueOrDefault(thisLeauge);

            // Make assumption that list is ranked top to bottom

            for (int i = 0; i < _bucketedList.Count; i++)
            {
                // Among tied entries above the zone, only the last one gets the bar, since only it
                // is followed by the promotion-zone rank.
                if (_bucketedList[i].rank < promotionZone)
                {
                    // Edge case where it's last user and has promotion, it wont show because there is no one after it!
                    if (i == _bucketedList.Count - 1)
                    {
                        _bucketedList[i].barType = LeaderboardBarType.Promotion;
                        continue;
                    }
                    if (_bucketedList[i + 1].rank == promotionZone)
                    {
                        _bucketedList[i].barType = LeaderboardBarType.Promotion;
                        continue;
                    }
                }
                if (_bucketedList[i].rank == demotionZone)
                {
                    // If the demotion-rank entry is last in the list, no Demotion bar is set and
                    // the scan ends.
                    if (i == _bucketedList.Count - 1)
                    {
                        break;
                    }
                    if (_bucketedList[i + 1].rank > demotionZone)
                    {
                        _bucketedList[i].barType = LeaderboardBarType.Demotion;
                        // Only one Demotion bar is ever set, because the loop ends here.
                        break;
                    }
                } 
            }
            return;
        }

        private void RankHallOfFameList()
		{
			_hallOfFameList.Clear();

			// Hall of fame entries keep their server progress with no local override, and they get
			// no zone bars.
			if(HasData() && Data.hallOfFameList != null && Data.hallOfFameList.values != null)
			{
				for(int i=0; i<Data.hallOfFameList.values.Length; i++)
				{
					ReplayEventLeaderboardUser user = new ReplayEventLeaderboardUser(Data.hallOfFameList.values[i]);
					_hallOfFameList.Add(user);
				}

				_hallOfFameList.Sort(delegate(ReplayEventLeaderboardUser x, ReplayEventLeaderboardUser y) { 
					return x.userMessage.progress.CompareTo(y.userMessage.progress); });
				_hallOfFameList.Reverse();

				RankList(_hallOfFameList);
			}
		}
    }
}
