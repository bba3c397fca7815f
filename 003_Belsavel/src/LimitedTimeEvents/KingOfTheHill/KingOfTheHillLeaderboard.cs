/*
 * Builds three ranked King of the Hill leaderboards (bucketed, friends, global) from the model's
 * message data. RankAllLists rebuilds each public list in place: it clears the list, then, only
 * when the model is instantiated and has data, copies the server entries, may append the local
 * player, sorts by points, assigns ranks, and for the bucketed and global lists marks
 * point-threshold bars. Callers read the same list objects through the properties, so those lists
 * are empty until RankAllLists runs after data arrives, and they change on every later call. The
 * local player's points are read live from KingOfTheHillEventManager rather than from the server
 * snapshot.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill {
  public class KingOfTheHillLeaderboard : GameContextModel<KingOfTheHillLeaderboardMessage, KingOfTheHillLeaderboard> {
    public List<KingOfTheHillLeaderboardUser> _bucketedList = new List<KingOfTheHillLeaderboardUser>();
    public List<KingOfTheHillLeaderboardUser> _friendList = new List<KingOfTheHillLeaderboardUser>();
    public List<KingOfTheHillLeaderboardUser> _globalList = new List<KingOfTheHillLeaderboardUser>();

    public KingOfTheHillLeaderboard() {
    }

    public List<KingOfTheHillLeaderboardUser> BucketedList {
      get { return _bucketedList; }
    }

    public List<KingOfTheHillLeaderboardUser> FriendList {
      get { return _friendList; }
    }

    public List<KingOfTheHillLeaderboardUser> GlobalList {
      get { return _globalList; }
    }

    /// <summary>
    /// Returns the 1-based position of userId in the bucketed list, or 0 when absent or before
    /// ranking has run; this is the list position, not Rank, so with points 50,50,40 the third
    /// entry gives 3 whether its Rank is 2 or 3.
    /// </summary>
    public int BucketRankForUser(long userId) {
      for (int i = 0; i < _bucketedList.Count; i++) {
        if (userId == _bucketedList[i].LeaderboardUserInfo.UserId) {
          return i + 1;
        }
      }
      return 0;
    }

    public void RankAllLists() {
      RankBucketedList();
      RankFriendList();
      RankGlobalList();
    }

    void RankBucketedList() {
      // Clearing before the data check leaves an empty list, not stale entries, when the model has
      // no data.
      _bucketedList.Clear();
      if (IsInstantiated() && HasData()) {
        // Third argument true puts a zero-point local player below tied players, and fourth true
        // appends the local player when the server list lacks them.
        SetupList(Data.bucketedList, _bucketedList, true, true);
        RankList(_bucketedList);
        AddPointDelimiterBars(_bucketedList);
      }
    }

    void RankFriendList() {
      _friendList.Clear();
      if (IsInstantiated() && HasData()) {
        // Friends list appends the local player when absent, never forces a zero-point local
        // player below ties, and gets no delimiter bars.
        SetupList(Data.friendsList, _friendList, false, true);
        RankList(_friendList);
      }
    }

    void RankGlobalList() {
      _globalList.Clear();
      if (IsInstantiated() && HasData()) {
        // This local is passed as SetupList's fourth parameter, so the local player is appended to
        // the global list only when the server sent no global entries; the literal true is the
        // third parameter.
        bool forceAddToBottom = Data.globalList == null || Data.globalList.values == null || Data.globalList.values.Length == 0;
        SetupList(Data.globalList, _globalList, true, forceAddToBottom);
        RankList(_globalList);
        AddPointDelimiterBars(_globalList);
      }
    }

    /// <summary>
    /// Builds an entry for the local player from UserInfo and the event manager; the entry's Points
    /// getter reads the manager live anyway, because its user id matches the local id.
    /// </summary>
    KingOfTheHillLeaderboardUser GetKingOfTheHillLeaderboardUserForSelf() {
      var foreignUserInfo = new Social.ForeignUserInfoMessage() {
        userId = UserInfo.Instance.Id,
        name = UserInfo.Instance.Name,
        fbuid = UserInfo.Instance.FacebookId,
        level = UserInfo.Instance.Level,
      };
      var userMessage = new KingOfTheHillLeaderboardUserMessage {
        userInfo = foreignUserInfo,
        points = ManagedSingleton<KingOfTheHillEventManager>.Instance.GetCurrentEventProgress().Points,
        lifetimePoints = ManagedSingleton<KingOfTheHillEventManager>.Instance.GetUserLifetimePoints(),
      };
      var user = new KingOfTheHillLeaderboardUser(userMessage);
      return user;
    }

    /// <summary>
    /// Wraps each received message in received order (a null list or null values adds nothing),
    /// notes whether the local id appears, appends the local player if missing and allowed, then
    /// sorts in place.
    /// </summary>
    void SetupList(KingOfTheHillLeaderboardUserListMessage userList, List<KingOfTheHillLeaderboardUser> leaderboardList, bool forceAddToBottom, bool addUserToLeaderboardIfNotPresent) {
      var userPresentInLeaderboard = false;
      for (int i = 0; userList != null && userList.values != null && i < userList.values.Length; i++) {
        var userMessage = userList.values[i];
        var user = new KingOfTheHillLeaderboardUser(userMessage);
        if (user.LeaderboardUserInfo.UserId == UserInfo.Instance.Id) {
          userPresentInLeaderboard = true;
        }
        leaderboardList.Add(user);
      }

      if (!userPresentInLeaderboard && addUserToLeaderboardIfNotPresent) {
        var user = GetKingOfTheHillLeaderboardUserForSelf();
        if (user != null) {
          leaderboardList.Add(user);
        }
      }

      // Orders by points, highest first. On a tie between different users the local player sorts
      // ahead, unless they have 0 points and forceAddToBottom is set, then behind: local 0 tied
      // with another 0 gives comparison 1, so local comes after. Ties between two other players
      // keep no guaranteed order, since List.Sort is unstable.
      leaderboardList.Sort(delegate(KingOfTheHillLeaderboardUser x, KingOfTheHillLeaderboardUser y) {
        var comparison = y.Points.CompareTo(x.Points);
        if (comparison == 0 && x.LeaderboardUserInfo.UserId != y.LeaderboardUserInfo.UserId) {
          if (x.LeaderboardUserInfo.UserId == UserInfo.Instance.Id) {
            if (x.Points == 0 && forceAddToBottom) {
              comparison = 1;
            } else {
              comparison = -1;
            }
          } else if (y.LeaderboardUserInfo.UserId == UserInfo.Instance.Id) {
            if (y.Points == 0 && forceAddToBottom) {
              comparison = -1;
            } else {
              comparison = 1;
            }
          }
        }
        return comparison;
      });
    }

    /// <summary>
    /// Assigns ranks to an already sorted list, tying equal neighbours. For points 50,50,40 skip
    /// mode gives 1,1,3 (a tie raises sameRankCount to 2, the next distinct score adds it to rank),
    /// and dense mode gives 1,1,2.
    /// </summary>
    void RankList(List<KingOfTheHillLeaderboardUser> userList) {
      var rank = 1;

      // Without this return, userList[0] would throw on an empty list.
      if (userList.Count == 0) {
        return;
      }

      userList[0].Rank = rank;
      int sameRankCount = 1;

      for (int i = 1; i < userList.Count; i++) {
        bool tied = userList[i].Points == userList[i - 1].Points;
        if (AppConstants.SharedConstants.Instance.ShouldSkipRanksForTiesInKingOfTheHillLeaderboard) {
          if (tied) {
            sameRankCount++;
          } else {
            rank += sameRankCount;
            sameRankCount = 1;
          }
        } else {
          if (!tied) {
            rank++;
          }
        }
        userList[i].Rank = rank;
      }
    }

    /// <summary>
    /// Marks the last user whose points reach each threshold, so a bar sits just above the first
    /// user below it. With thresholds 100,50 and users 120,80,30: 80 &lt; 100 marks 120 with 100,
    /// then 30 &lt; 50 marks 80 with 50. A threshold above the top user marks nobody.
    /// </summary>
    void AddPointDelimiterBars(List<KingOfTheHillLeaderboardUser> userList) {
      var pointDelimiters = AppConstants.SharedConstants.Instance.KingOfTheHillLeaderboardPointDelimiters;
      if (pointDelimiters == null || pointDelimiters.Count == 0 || userList == null || userList.Count == 0) {
        return;
      }

      // Descending order lets one pass walk thresholds and users together from the top down.
      pointDelimiters.Sort(delegate(int x, int y) {
        return y.CompareTo(x);        
      });

      int pointDelimitersIndex = 0;
      int userListIndex = 0;

      while(pointDelimitersIndex < pointDelimiters.Count && userListIndex < userList.Count) {
        if (userList[userListIndex].Points >= pointDelimiters[pointDelimitersIndex]) {
          userListIndex++;
        } else {
          if (userListIndex > 0) {
            var userWithDelimiterBelow = userList[userListIndex - 1];
            // A user already holding a bar keeps the higher threshold; with thresholds 100,90 and
            // users 120,30, the user with 120 keeps 100 and 90 is skipped.
            if (userWithDelimiterBelow.BarType == LeaderboardBarType.None) {
              userWithDelimiterBelow.PointDelimiter = pointDelimiters[pointDelimitersIndex];
              userWithDelimiterBelow.BarType = LeaderboardBarType.PointDelimiter;
            }
          }
          pointDelimitersIndex++;
        }
      }

      // When users run out first, only the next unused threshold goes on the last user,
      // overwriting any bar it had; thresholds after it are dropped.
      if (pointDelimitersIndex < pointDelimiters.Count) {
        var userAtTheEnd = userList[userList.Count - 1];
        userAtTheEnd.PointDelimiter = pointDelimiters[pointDelimitersIndex];
        userAtTheEnd.BarType = LeaderboardBarType.PointDelimiter;
      }

    }
  }
}
