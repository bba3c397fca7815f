/*
 * Wraps one leaderboard entry message and carries the Rank, PointDelimiter and BarType that
 * KingOfTheHillLeaderboard writes while ranking. For the local player, Points and LifetimePoints
 * come from KingOfTheHillEventManager on every read, not from the message, so the local score
 * tracks progress made since the server snapshot.
 */
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Social;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill {
  public class KingOfTheHillLeaderboardUser {
    KingOfTheHillLeaderboardUserMessage _userMessage;
    ForeignUserInfo _foreignUserInfo;

    int _rank;
    int _pointDelimiter;
    LeaderboardBarType _barType;

    public KingOfTheHillLeaderboardUser(KingOfTheHillLeaderboardUserMessage message) {
      _userMessage = message;
      _foreignUserInfo = new ForeignUserInfo(message.userInfo);
      // Starts at None; AddPointDelimiterBars only marks a user whose BarType is still None.
      _barType = LeaderboardBarType.None;
    }

    public ForeignUserInfo LeaderboardUserInfo {
      get {
        return _foreignUserInfo;
      }
    }

    /// <summary>
    /// Sorting and ranking read this each time, so the local player's value can change between
    /// calls.
    /// </summary>
    public int Points {
      get {
        if (_foreignUserInfo.UserId == UserInfo.Instance.Id) {
          return ManagedSingleton<KingOfTheHillEventManager>.Instance.GetCurrentEventProgress().Points;
        }
        return _userMessage.points;
      }
    }

    public int LifetimePoints {
      get {
        if (_foreignUserInfo.UserId == UserInfo.Instance.Id) {
          return ManagedSingleton<KingOfTheHillEventManager>.Instance.GetUserLifetimePoints();
        }
        return _userMessage.lifetimePoints;
      }
    }

    public int Rank {
      get { return _rank; }
      set { _rank = value; }
    }

    public int PointDelimiter {
      get { return _pointDelimiter; }
      set { _pointDelimiter = value; }
    }

    public LeaderboardBarType BarType {
      get { return _barType; }
      set { _barType = value; }
    }
  }
}
