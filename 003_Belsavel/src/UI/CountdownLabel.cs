/*
 * Shows a countdown in whole seconds on a label. SetupCountdown stores the formatter and
 * callbacks, clamps the duration and restarts. RestartCountdown fixes an end time on the realtime
 * clock, and Tick runs once at start, then every Update while running. Each Tick works out the
 * seconds left and does nothing unless that number changed. On a change it updates the label and
 * calls onTick; at zero it also stops and calls onComplete.
 */
using System;
using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// Counts whole seconds down to zero on the FontController of this object, formatting each
    /// value with the given delegate, and calls back on every tick and once at the end.
    /// </summary>
    public class CountdownLabel : MonoBehaviour
    {
        public delegate string TimeFormatDelegate(long seconds);

        [SerializeField]
        private FontController _label;

        private TimeFormatDelegate _format;
        private Action<long> _onTick;
        private Action _onComplete;
        private long _duration;
        private float _endTime;
        /// <summary>
        /// -1 never equals a computed remaining value, which is clamped at 0, so the first Tick
        /// after a restart always displays.
        /// </summary>
        private long _shownSeconds = -1;
        private bool _running;

        public void SetupCountdown(long seconds, TimeFormatDelegate format, Action<long> onTick = null, Action onComplete = null)
        {
            _format = format;
            _onTick = onTick;
            _onComplete = onComplete;
            // A negative duration becomes 0, so the countdown completes on its first Tick.
            _duration = Math.Max(0L, seconds);
            RestartCountdown();
        }

        /// <summary>
        /// Starts again from the duration last set up.
        /// </summary>
        public void RestartCountdown()
        {
            // realtimeSinceStartup keeps advancing while Time.timeScale is 0, so pausing game time
            // does not pause the countdown.
            _endTime = Time.realtimeSinceStartup + _duration;
            _shownSeconds = -1;
            _running = true;
            Tick();
        }

        public void StopCountdown()
        {
            _running = false;
        }

        private void Update()
        {
            if (_running)
            {
                Tick();
            }
        }

        private void Tick()
        {
            // Ceiling rounds partial seconds up: with 4.2 s left it shows 5, and 0 appears only
            // once the end time is reached. Max keeps late frames from giving negatives.
            long remaining = Math.Max(0L, (long)Math.Ceiling(_endTime - Time.realtimeSinceStartup));
            if (remaining == _shownSeconds)
            {
                return;
            }

            _shownSeconds = remaining;
            if (_label == null)
            {
                _label = GetComponent<FontController>();
            }
            if (_label != null && _format != null)
            {
                _label.text = _format(remaining);
            }
            if (_onTick != null)
            {
                _onTick(remaining);
            }

            // Stopping here means Update calls Tick no more, so onComplete runs once per start.
            if (remaining == 0)
            {
                _running = false;
                if (_onComplete != null)
                {
                    _onComplete();
                }
            }
        }
    }
}
