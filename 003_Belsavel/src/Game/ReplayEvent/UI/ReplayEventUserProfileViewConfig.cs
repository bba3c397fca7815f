/*
 * Data for a replay event user profile view: controller, user id, name and level, league id,
 * progress, and an int-to-int map of league progress.
 */
using System.Collections.Generic;
using Belsavel.Game.ReplayEvent.UI;
using Belsavel.Game.Rewards;

namespace Belsavel.Game.ReplayEvent.UI
{
    public struct ReplayEventUserProfileViewConfig
    {
        public ReplayEventUserProfileViewController controller;        
        /// <summary>
        /// userId is an int here, while the King of the Hill profile config uses a long.
        /// </summary>
        public int userId;
        public string userName;
        public int leagueId;
        public int userLevel;
        public int userProgress;
        public Dictionary<int, int> leagueProgress;        
    }
}
