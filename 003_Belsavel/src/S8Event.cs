/*
 * Three event classes, for zero, one or two arguments, share one design: a private handler list,
 * += and -= operators that add or remove a handler and return the event, and Invoke, which calls
 * each handler with the given arguments. Because += creates the event when its left side is null,
 * a field that starts out null becomes a working event on its first subscription.
 */
using System;
using System.Collections.Generic;

namespace Belsavel
{
    /// <summary>
    /// Subscribable event object. Handlers are added with += and removed with -=; the same event
    /// object is returned, so a property holding it keeps all its subscriptions. Invoke with no
    /// subscribers does nothing, and handlers may unsubscribe while it runs.
    /// </summary>
    public class S8Event
    {
        private readonly List<Action> _handlers = new List<Action>();

        /// <summary>
        /// A null handler is ignored, so Invoke never calls null. A handler added twice is stored
        /// twice and runs twice.
        /// </summary>
        private void AddListener(Action handler) { if (handler != null) _handlers.Add(handler); }
        /// <summary>
        /// List.Remove drops only the first matching entry, so one -= undoes one of two identical
        /// += calls. Removing a handler that was never added does nothing.
        /// </summary>
        private void RemoveListener(Action handler) { _handlers.Remove(handler); }

        public void Invoke()
        {
            // ToArray takes a snapshot first, so handlers added or removed during the call take
            // effect from the next Invoke, and the foreach never sees a modified list. A handler
            // that throws stops the handlers after it.
            foreach (var handler in _handlers.ToArray())
            {
                handler();
            }
        }

        public static S8Event operator +(S8Event e, Action handler)
        {
            // When e is null, as with a field not yet set, a new event is made so that "field +=
            // handler" needs no prior initialisation.
            e = e ?? new S8Event();
            e.AddListener(handler);
            return e;
        }

        public static S8Event operator -(S8Event e, Action handler)
        {
            // Using -= on a null event does nothing and returns null, so the field stays null.
            if (e != null)
            {
                e.RemoveListener(handler);
            }
            return e;
        }
    }

    public class S8Event<T>
    {
        private readonly List<Action<T>> _handlers = new List<Action<T>>();

        private void AddListener(Action<T> handler) { if (handler != null) _handlers.Add(handler); }
        private void RemoveListener(Action<T> handler) { _handlers.Remove(handler); }

        public void Invoke(T arg)
        {
            foreach (var handler in _handlers.ToArray())
            {
                handler(arg);
            }
        }

        public static S8Event<T> operator +(S8Event<T> e, Action<T> handler)
        {
            e = e ?? new S8Event<T>();
            e.AddListener(handler);
            return e;
        }

        public static S8Event<T> operator -(S8Event<T> e, Action<T> handler)
        {
            if (e != null)
            {
                e.RemoveListener(handler);
            }
            return e;
        }
    }

    public class S8Event<T1, T2>
    {
        private readonly List<Action<T1, T2>> _handlers = new List<Action<T1, T2>>();

        private void AddListener(Action<T1, T2> handler) { if (handler != null) _handlers.Add(handler); }
        private void RemoveListener(Action<T1, T2> handler) { _handlers.Remove(handler); }

        public void Invoke(T1 arg1, T2 arg2)
        {
            foreach (var handler in _handlers.ToArray())
            {
                handler(arg1, arg2);
            }
        }

        public static S8Event<T1, T2> operator +(S8Event<T1, T2> e, Action<T1, T2> handler)
        {
            e = e ?? new S8Event<T1, T2>();
            e.AddListener(handler);
            return e;
        }

        public static S8Event<T1, T2> operator -(S8Event<T1, T2> e, Action<T1, T2> handler)
        {
            if (e != null)
            {
                e.RemoveListener(handler);
            }
            return e;
        }
    }
}
