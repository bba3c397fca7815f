/*
 * Game-side replay event hooks: completing a level, refreshing cooldowns and the level set, league
 * names, tutorial ids, intro dialog state, leaderboard loading and rewards for progress gained.
 */
using System.Collections.Generic;

using Belsavel.Rewards;

namespace Belsavel.ReplayEvent
{
    public interface IReplayEventDelegate
    {
        void CompleteReplayLevel(int levelId, bool levelSuccess);
        void UpdateCooldowns();        
        void UpdateReplayLevelSet();
        string NameForLeagueId(int leagueId);
        int TutorialIdToPlay();
        int GiveFreeTokensTutorialIdToPlay();
        bool ShouldShowReplayEventIntroDialog();
        void ReplayEventIntroDialogShown();
        bool GetLeaderboardProgress(bool forceLoad);
        List<IReward> RewardsForProgress(IReplayEvent replayEvent, int currentProgress, int progressGained);
    }
}
