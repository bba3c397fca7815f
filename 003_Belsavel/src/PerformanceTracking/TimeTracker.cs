using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

namespace Belsavel.PerformanceTracking
{
    /// <summary>
    /// Times named spans (in milliseconds): StartTimer begins one, StopTimer ends it, and a span
    /// still running after timeoutMs ends as timed out. Subclasses collect the results.
    /// </summary>
    public class TimeTracker : MonoBehaviour
    {
        public long timeoutMs = 60000;

        private readonly Dictionary<string, Stopwatch> _timers = new Dictionary<string, Stopwatch>();
        private bool _enabled = true;

        public virtual void EnableTimeTracking(bool enabled)
        {
            _enabled = enabled;
            if (!enabled)
            {
                // Disabling drops the running spans without reporting them, and later StartTimer
                // calls are ignored.
                _timers.Clear();
            }
        }

        public void StartTimer(string key)
        {
            if (_enabled && !string.IsNullOrEmpty(key))
            {
                // Starting a key that is already running replaces its stopwatch, restarting it
                // without reporting the old span.
                _timers[key] = Stopwatch.StartNew();
            }
        }

        public void StopTimer(string key)
        {
            Stopwatch timer;
            // Unknown or already-ended keys are ignored, so each span is reported at most once.
            if (key == null || !_timers.TryGetValue(key, out timer))
            {
                return;
            }
            _timers.Remove(key);
            OnTimerComplete(key, timer.ElapsedMilliseconds, false);
        }

        protected virtual void Update()
        {
            if (_timers.Count == 0)
            {
                return;
            }
            // Keys are gathered first because a Dictionary cannot be modified while it is being
            // enumerated.
            var timedOut = new List<string>();
            foreach (var pair in _timers)
            {
                if (pair.Value.ElapsedMilliseconds > timeoutMs)
                {
                    timedOut.Add(pair.Key);
                }
            }
            foreach (string key in timedOut)
            {
                // Reports the time at removal, which is somewhat past timeoutMs; timed-out spans
                // go through the same callback with the flag set to true.
                long elapsed = _timers[key].ElapsedMilliseconds;
                _timers.Remove(key);
                OnTimerComplete(key, elapsed, true);
            }
        }

        protected virtual void OnTimerComplete(string key, long timeElapsed, bool timedOut)
        {
        }
    }
}
