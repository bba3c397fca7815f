/*
 * Info row kinds for the replay event, plus one question and answer text pair.
 */
namespace Belsavel.Game.ReplayEvent.UI
{
    public enum ReplayEventInfoType
    {
        SoloPrize,
        Leaderboard
    }
    
    public struct ReplayEventInfoRowConfig
    {
        public string question;
        public string answer;
    }  
}
