/*
 * Wraps one IEnumerator in a Unity coroutine that steps it by hand, so it can be paused, resumed
 * and stopped, and reports its end once through a callback and an event. Start runs Run either on
 * the given behaviour or on a hidden host that is made on first need and survives scene loads. Run
 * advances the inner routine one step at a time and yields what it yields, waiting frame by frame
 * while paused. The host's OnApplicationPause feeds a static flag that every helper pausing with
 * the application reads. Finish is the single end point for Stop, a routine that runs out and a
 * routine that throws.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Belsavel.Core
{
    /// <summary>
    /// Runs one coroutine on a hidden host object (or on a given behaviour) and lets callers stop,
    /// pause and resume it. Finishing reports manuallyStopped: true after Stop, false after the
    /// routine ran out. Yielding a CoroutineHelper waits until it is no longer running.
    /// </summary>
    public class CoroutineHelper : CustomYieldInstruction, ICoroutineHelper
    {
        private sealed class CoroutineHost : MonoBehaviour
        {
            private void OnApplicationPause(bool paused)
            {
                // The flag is static, so it covers helpers on their own behaviours too, but it
                // only changes once the host exists.
                _applicationPaused = paused;
            }
        }

        private static MonoBehaviour _host;
        private static bool _applicationPaused;

        public static WaitForEndOfFrame WaitForEndOfFrame { get; } = new WaitForEndOfFrame();
        public static WaitForFixedUpdate WaitForFixedUpdate { get; } = new WaitForFixedUpdate();

        private readonly IEnumerator _routine;
        private readonly MonoBehaviour _behaviour;
        private readonly Action<bool> _onFinished;
        private readonly bool _pausesWithApplication;
        private bool _running;
        private bool _paused;

        /// <summary>
        /// Raised once when the routine ends; the argument tells whether Stop ended it.
        /// </summary>
        public event Action<bool> CoroutineFinished;

        public Coroutine Coroutine { get; private set; }

        private CoroutineHelper(IEnumerator routine, MonoBehaviour behaviour, Action<bool> onFinished, bool pausesWithApplication)
        {
            _routine = routine;
            _behaviour = behaviour;
            _onFinished = onFinished;
            _pausesWithApplication = pausesWithApplication;
        }

        /// <summary>
        /// Starts routine on the hidden host. With pausesWithApplication it also holds still while
        /// the application is in the background.
        /// </summary>
        public static CoroutineHelper StartCoroutine(IEnumerator routine, Action<bool> onFinished = null, bool pausesWithApplication = true)
        {
            return StartCoroutineWithBehaviour(routine, null, onFinished, pausesWithApplication);
        }

        /// <summary>
        /// Starts routine on behaviour, so it also ends when that behaviour is destroyed.
        /// </summary>
        public static CoroutineHelper StartCoroutineWithBehaviour(IEnumerator routine, MonoBehaviour behaviour, Action<bool> onFinished = null, bool pausesWithApplication = true)
        {
            var helper = new CoroutineHelper(routine, behaviour, onFinished, pausesWithApplication);
            helper.Start();
            return helper;
        }

        public static CoroutineHelper DoAfterDelay(float seconds, Action<bool> onFinished)
        {
            // The inner routine only waits, so onFinished gets false after the delay, or true if
            // Stop comes first.
            return StartCoroutine(Delay(seconds), onFinished);
        }

        public static void WaitOneFrame(Action action)
        {
            StartCoroutine(NextFrame(action));
        }

        private static IEnumerator Delay(float seconds)
        {
            yield return new WaitForSeconds(seconds);
        }

        private static IEnumerator NextFrame(Action action)
        {
            // Yielding null resumes on the next frame.
            yield return null;
            if (action != null)
            {
                action();
            }
        }

        private static MonoBehaviour Host
        {
            get
            {
                if (_host == null)
                {
                    var hostObject = new GameObject("CoroutineHelper");
                    // DontDestroyOnLoad keeps the host across scene loads, and HideAndDontSave
                    // hides it from the hierarchy and keeps it from being saved.
                    UnityEngine.Object.DontDestroyOnLoad(hostObject);
                    hostObject.hideFlags = HideFlags.HideAndDontSave;
                    _host = hostObject.AddComponent<CoroutineHost>();
                }
                return _host;
            }
        }

        public override bool keepWaiting
        {
            get { return _running; }
        }

        public void Start()
        {
            // A second Start while running does nothing, and a null routine never starts, so it
            // never finishes or raises anything.
            if (_running || _routine == null)
            {
                return;
            }
            _running = true;
            Coroutine = (_behaviour != null ? _behaviour : Host).StartCoroutine(Run());
        }

        public void Stop()
        {
            if (!_running)
            {
                return;
            }
            // Reads _host rather than Host, so Stop never creates the hidden object; if there is
            // no owner, only Finish runs.
            var owner = _behaviour != null ? _behaviour : _host;
            if (owner != null && Coroutine != null)
            {
                owner.StopCoroutine(Coroutine);
            }
            // Needed because the stopped coroutine never reaches its own Finish(false).
            Finish(true);
        }

        public bool IsRunning() { return _running; }
        public void Pause() { _paused = true; }
        public void Resume() { _paused = false; }
        public bool IsPaused() { return _paused; }

        private IEnumerator Run()
        {
            while (true)
            {
                // Checked before every step, so a paused routine is never advanced; the inner
                // routine's current yield instruction still completes first.
                while (_paused || (_pausesWithApplication && _applicationPaused))
                {
                    yield return null;
                }
                bool hasNext;
                try
                {
                    hasNext = _routine.MoveNext();
                }
                catch (Exception e)
                {
                    // Without this catch the exception would end Unity's coroutine before Finish,
                    // leaving the helper running forever; here the helper finishes with false.
                    UnityEngine.Debug.LogError(e.ToString());
                    hasNext = false;
                }
                if (!hasNext)
                {
                    break;
                }
                // Passing Current on makes Unity wait on the inner yield instruction, such as a
                // WaitForSeconds.
                yield return _routine.Current;
            }
            Finish(false);
        }

        private void Finish(bool manuallyStopped)
        {
            // Guards against finishing twice, so the callback and event fire at most once.
            if (!_running)
            {
                return;
            }
            // Cleared before the callbacks, so they already see IsRunning and keepWaiting as
            // false.
            _running = false;
            if (_onFinished != null)
            {
                // The constructor's callback runs before the event subscribers.
                _onFinished(manuallyStopped);
            }
            if (CoroutineFinished != null)
            {
                CoroutineFinished(manuallyStopped);
            }
        }
    }
}
