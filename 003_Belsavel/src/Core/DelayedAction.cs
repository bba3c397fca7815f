/*
 * Wraps a parameterless callback and a delay in seconds so that it runs at most once. Process
 * invokes it immediately. ProcessAfterDelay is a coroutine that waits Delay seconds through
 * Unity's WaitForSeconds before invoking it. Both check and set the shared WasStarted flag, so
 * whichever call comes first claims the action and the other does nothing.
 */
using System.Collections;
using System;
using UnityEngine;

namespace Belsavel.Core
{
    /// <summary>
    /// This is used for queueing callbacks
    /// </summary>
    public class DelayedAction
    {
        public override string ToString()
        {
            return _action.Target + "." + _action.Method.Name;
        }

        private Action _action = null;
        public Action Action { get { return _action; } }

        private float _delay = 0.0f;
        public float Delay { get { return _delay; } }

        private bool _wasStarted = false;
        public bool WasStarted { get { return _wasStarted; } }

        public DelayedAction(Action action, float delay = 0f)
        {
            _action = action;
            _delay = delay;
            _wasStarted = false;
        }

        public void Process()
        {
            if (!_wasStarted)
            {
                _wasStarted = true;
                _action();
            }
        }

        public IEnumerator ProcessAfterDelay()
        {
            if (!_wasStarted)
            {
                // The flag is set before the wait begins, so a Process call made during the wait
                // is ignored and the action fires once, when the wait ends.
                _wasStarted = true;
                yield return new WaitForSeconds(_delay);
                _action();
            }
        }
    }
}
