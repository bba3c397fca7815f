/*
 * Replay event name change dialog setup: its controller and dialog text.
 */
namespace Belsavel.Game.ReplayEvent.UI
{
    public struct ReplayEventNameChangeConfig
    {
        public ReplayEventNameChangeViewController controller;
        public string dialogString;        
    }
}
