/*
 * Game-side hooks for the King of the Hill event: building reward lists from puzzle reward
 * messages, handling an enthronement error, checking and showing two tutorials, reading and
 * writing lifetime points, recognising the event, and tracking pauses and mid-play quits. It is
 * IDisposable.
 */
using System;
using System.Collections.Generic;

using Belsavel.Puzzle;
using Belsavel.Rewards;
using Belsavel.LimitedTimeEvents.KingOfTheHill;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
	public interface IKingOfTheHillEventDelegate : IDisposable
	{
		List<IReward> CreateItemRewardList(PuzzleItemRewardListMessage rewardMessage, bool applyItemRewards = false, List<int> multipliers = null);
		void HandleEnthronementError();

		bool ShouldShowKingOfTheHillWorldMapTutorial();
		bool ShouldShowKingOfTheHillSpecialWorldTutorial();
		
		void ShowKingOfTheHillWorldMapTutorialIfNecessary();
		void ShowKingOfTheHillSpecialWorldTutorialIfNecessary();

		int GetUserLifetimePoints();
		void SetUserLifetimePoints(int lifetimePoints);
		
        bool IsKingOfTheHillEvent(Belsavel.LimitedTimeEvents.ILimitedTimeEvent myEvent);
        void CheckUserMultitaskQuitDuringPlay();
        void TrackApplicationPause(bool pause);
	}

    /// <summary>
    /// Same name and members as GlobalEvents.LeaderboardBarType; qualify it when both namespaces
    /// are imported.
    /// </summary>
    public enum LeaderboardBarType
    {
        None,
        PointDelimiter
    }

    public interface IKingOfTheHillLoadLeaderboardDelegate
    {
        void LoadedLeaderboard(bool success, bool newLeaderboardAvailable);
    }
}
