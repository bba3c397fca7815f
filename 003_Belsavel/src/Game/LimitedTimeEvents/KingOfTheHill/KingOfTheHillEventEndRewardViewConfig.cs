/*
 * Plain data handed to the event end reward view: body text, reward list, background and character
 * image names, and which of the two view variants to show.
 */
using System.Collections.Generic;
using Belsavel.Game.Rewards;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    public enum KingOfTheHillEventEndViewType
    {
        KingOfTheHillEventEndViewTypeLeaderboard,
        KingOfTheHillEventEndViewTypeDethronement
    }
    
    public struct KingOfTheHillEventEndRewardViewConfig
    {
        public string bodyText;
        public List<AppItemReward> rewards;
        public KingOfTheHillEventEndViewType type;
        public string backgroundImage;
        public string characterImage;
    }  
}
