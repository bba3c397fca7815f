/*
 * Null-object IGlobalEvent, created lazily as one shared instance on first access. Each getter
 * logs the call through S8Debug and returns type None or a new empty tier array, so callers get
 * usable values instead of null.
 */
using Belsavel.Core;
using Belsavel.Rewards;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    public class NullGlobalEvent : IGlobalEvent
    {
        private static NullGlobalEvent _instance;
        public static NullGlobalEvent Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new NullGlobalEvent();
                }
                return _instance;
            }
        }

        public GlobalEventType EventType
        {
            get
            {
                S8Debug.LogMethod();
                return GlobalEventType.EventTypeNone;
            }
        }

        public int[] PointMultiplierTiers
        {
            get
            {
                S8Debug.LogMethod();
                return new int[0];
            }
        }
    }
}
