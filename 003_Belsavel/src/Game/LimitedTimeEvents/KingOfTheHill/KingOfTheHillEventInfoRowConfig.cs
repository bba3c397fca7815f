/*
 * One question and answer text pair for an event info row.
 */
using Belsavel.Game.Rewards;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{   
    public struct KingOfTheHillEventInfoRowConfig
    {
        public string question;
        public string answer;
    }  
}
