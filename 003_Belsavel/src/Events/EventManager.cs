using System;
using System.Collections.Generic;

namespace Belsavel.Events
{
    /// <summary>
    /// Delivers events to the listeners attached for the event's declared type T. A listener is
    /// attached at most once per type, and listeners may attach or detach while an event is
    /// being delivered.
    /// </summary>
    public static class EventManager
    {
        private static readonly Dictionary<Type, List<object>> _listeners = new Dictionary<Type, List<object>>();

        public static void AttachListener<T>(IEventListener<T> listener)
        {
            List<object> listeners;
            if (!_listeners.TryGetValue(typeof(T), out listeners))
            {
                listeners = new List<object>();
                _listeners[typeof(T)] = listeners;
            }
            if (!listeners.Contains(listener))
            {
                listeners.Add(listener);
            }
        }

        public static void DetachListener<T>(IEventListener<T> listener)
        {
            List<object> listeners;
            if (_listeners.TryGetValue(typeof(T), out listeners))
            {
                listeners.Remove(listener);
            }
        }

        public static void Broadcast<T>(T eventToSend)
        {
            List<object> listeners;
            if (!_listeners.TryGetValue(typeof(T), out listeners))
            {
                return;
            }
            foreach (IEventListener<T> listener in listeners.ToArray())
            {
                if (listeners.Contains(listener))
                {
                    listener.OnEventReceived(eventToSend);
                }
            }
        }

        public static void BroadcastEvent<T>(T eventToSend) where T : IEvent
        {
            Broadcast(eventToSend);
        }
    }
}
