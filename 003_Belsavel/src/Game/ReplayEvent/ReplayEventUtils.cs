/*
 * Looks up replay-event artwork names and friend leagues. The three image helpers format a key
 * from a number and read it from the current replay event's display info. They return an empty
 * string whenever the event, its display info, the relevant map or the key is missing. The friend
 * helper scans the progress leaderboard's friend list.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.ReplayEvent;

namespace Belsavel.Game.ReplayEvent
{
    public class ReplayEventUtils
    {
        public ReplayEventUtils()
        {
        }

        public static string GetMedalImageForLeague(int league)
        {
            // League 2 gives the key medal_image_league_2, which is looked up in iconNames.
            string imageName = string.Format("medal_image_league_{0}", league);
            IReplayEvent replayEvent = ReplayEventManager.Instance.GetCurrentReplayEvent();
            
            if(replayEvent != null && replayEvent.DisplayInfo != null && 
               replayEvent.DisplayInfo.iconNames != null && replayEvent.DisplayInfo.iconNames.data.ContainsKey(imageName))
            {
                return replayEvent.DisplayInfo.iconNames.data[imageName];
            }
            return string.Empty;
        }

        public static string GetHeaderImageForLeague(int league)
        {
            // Header keys are read from the images map, not iconNames.
            string imageName = string.Format("dialog_header_league_{0}", league);
            IReplayEvent replayEvent = ReplayEventManager.Instance.GetCurrentReplayEvent();

            if (replayEvent != null && replayEvent.DisplayInfo != null && 
                replayEvent.DisplayInfo.images != null && replayEvent.DisplayInfo.images.data.ContainsKey(imageName))
            {
                return replayEvent.DisplayInfo.images.data[imageName];
            }
            return string.Empty;
        }

        public static string GetBadgeImageForLeaderboardRank(int rank)
        {
            // Rank 1 gives leaderboard_badge_rank_1, which is read from iconNames like the medal
            // keys.
            string imageName = string.Format("leaderboard_badge_rank_{0}", rank);
            IReplayEvent replayEvent = ReplayEventManager.Instance.GetCurrentReplayEvent();
            if (replayEvent != null && replayEvent.DisplayInfo != null && 
                replayEvent.DisplayInfo.iconNames != null && replayEvent.DisplayInfo.iconNames.data.ContainsKey(imageName))
            {
                return replayEvent.DisplayInfo.iconNames.data[imageName];
            }
            return string.Empty;
        }

        /// <summary>
        /// A linear scan returns the league of the first friend whose fbuid matches, or -1 when
        /// none does, including when the list is empty.
        /// </summary>
        public static int GetFriendLeagueByFBuid(string fbuid)
        {
            List<ReplayEventLeaderboardUser> friends = ReplayEventProgressLeaderboard.Instance.FriendList;
            for (int i = 0; i < friends.Count; i++)
            {
                if(fbuid == friends[i].userMessage.fbuid)
                {
                    return friends[i].userMessage.league;
                }
            }
            return -1;
        } 
    }
}
