/*
 * Wraps a GlobalEventMessage as an IGlobalEvent. The private constructor forces creation through
 * MakeWithMessage, which returns the shared NullGlobalEvent.Instance for a null message, so
 * callers never get null.
 */
using Belsavel.Core;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    public class GlobalEvent : IGlobalEvent
    {
		private GlobalEvent (GlobalEventMessage message)
        {
            _message = message;
        }

        private GlobalEventMessage _message;

        #region Protocol
        public GlobalEventType EventType 
        {
            // Casts the raw message value directly, with no range check.
            get { return (GlobalEventType)_message.globalEventType;}
        }

        public int[] PointMultiplierTiers 
        {
            get { return _message.pointMultiplierTiers; }
        }

        public static IGlobalEvent MakeWithMessage(GlobalEventMessage message)
        {
            if (message == null)
            {
                
                return NullGlobalEvent.Instance;
            }
            return new GlobalEvent(message);
        }
        #endregion Protocol
    }
}
