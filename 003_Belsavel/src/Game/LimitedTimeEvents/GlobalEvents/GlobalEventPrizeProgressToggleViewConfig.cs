/*
 * Config for a prize progress toggle, whose delegate is told the toggle's index when it is
 * pressed.
 */
using UnityEngine;
namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public interface IGlobalEventPrizeProgressToggleViewDelegate
    {
        void OnPrizeProgressTogglePressed(int index);
    }
    
    public struct GlobalEventPrizeProgressToggleViewConfig
    {
        public IGlobalEventPrizeProgressToggleViewDelegate viewDelegate;
    }
}
