/*
 * One info row: a question and its answer text.
 */
namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public struct GlobalEventInfoRowConfig
    {
        
        public string question;
        public string answer;
    }
}
