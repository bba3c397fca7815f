/*
 * Wraps one ReplayEventLeaderboardUser, together with its position in the list and the leaderboard
 * type, and answers the item view's questions about it. Most getters read straight from
 * user.userMessage or user.rank. The type field decides whether the row shows a league medal or a
 * next-prize strip. GetRewardsList walks the current replay event's reward data, keyed first by
 * league and then by rank. The fields are public and set by the creator, and user must be assigned
 * before any getter is called.
 */
using Belsavel.Core;
using Belsavel.Game.Rewards;
using Belsavel.Puzzle;
using System.Collections.Generic;
using Belsavel.Rewards;
using Belsavel.ReplayEvent;
using Belsavel.UI;


namespace Belsavel.Game.ReplayEvent.UI
{
    public class ReplayEventLeaderboardItemViewController
    {
        /// <summary>
        /// Drives ShouldShowMedal and ShouldShowNextPrize, which are exact opposites, so a row
        /// shows exactly one of the two.
        /// </summary>
        public LeaderboardType leaderboardType;
        public ReplayEventLeaderboardUser user;
        /// <summary>
        /// Position of the row in the list; the item view uses its parity to alternate backgrounds.
        /// </summary>
        public int index;

        public int GetUserId()
        {
            return user.userMessage.userId;
        }

        public string GetFbuid()
        {
            return user.userMessage.fbuid;
        }

        public string GetName()
        {
            return user.userMessage.name;
        }

        public int GetLevel()
        {
            return user.userMessage.level;
        }

        public int GetScore()
        {
            return user.userMessage.progress;
        }

        public int GetLeague()
        {
            return user.userMessage.league;
        }

        public int GetRankNumber()
        {
            return user.rank;
        }

        public string GetMedalImage()
        {
            // The image comes from the league stored in the user's message, not from the rank.
            return ReplayEventUtils.GetMedalImageForLeague(user.userMessage.league);
        }

        public bool ShouldShowMedal()
        {
            return leaderboardType != LeaderboardType.Bucketed;
        }

        public bool ShouldShowNextPrize()
        {
            return leaderboardType == LeaderboardType.Bucketed;
        }

        public void ShowUserProfile()
        {
            // Opens the profile at once with ViewPresentation.Immediate.
            ReplayEventUserProfileViewController.Present(new ReplayEventUserProfileViewController(user.userMessage), ViewPresentation.Immediate);
        }

        public bool ShouldUsePromotionBar()
        {
            return user.barType == LeaderboardBarType.Promotion;
        }

        public bool ShouldUseDemotionBar()
        {
            return user.barType == LeaderboardBarType.Demotion;
        }

        /// <summary>
        /// Finds this user's rewards in the current event's data in two steps. The league picks a
        /// tier dictionary, and the rank, turned into a string key, picks the reward list inside
        /// it. For example, league 2 and rank 5 read data[2]["5"]. If anything along the way is
        /// missing (no current event, no rewards, no leaderboard rewards, no entry for the league,
        /// or none for the rank), the method returns null, and the caller then leaves every prize
        /// slot hidden.
        /// </summary>
        public List<AppItemReward> GetRewardsList()
        {
            int league = user.userMessage.league;
            ReplayEventRewardTierDictionaryMessage rewardTierDictionaryMessage = null;
            PuzzleItemRewardListMessage puzzleItemRewardListMessage = null;

            IReplayEvent replayEvent = ReplayEventManager.Instance.GetCurrentReplayEvent();
            if (replayEvent != null)
            {
                ReplayEventRewardsMessage rewardsMessage = replayEvent.Rewards;
                if (rewardsMessage != null)
                {
                    ReplayEventLeaderboardRewardsMessage leaderboardRewardsMessage =
                        rewardsMessage.leaderboardRewardsMessage;
                    if (leaderboardRewardsMessage != null)
                    {

                        rewardTierDictionaryMessage =
                            leaderboardRewardsMessage.data.GetValueOrDefault(league);
                        if (rewardTierDictionaryMessage != null)
                        {
                            puzzleItemRewardListMessage =
                                rewardTierDictionaryMessage.data.GetValueOrDefault(user.rank.ToString());

                            if (puzzleItemRewardListMessage != null)
                            {
                                return AppRewardFactory.GetRewardsForRewardListMessage(puzzleItemRewardListMessage);
                            }
                        }
                    }
                }
            }
            return null;
        }
    }
}
