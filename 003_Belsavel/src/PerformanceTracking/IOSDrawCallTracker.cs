/*
 * Samples draw-call and batch counts from native iOS code on a timer. The TakeSamples coroutine
 * waits one interval. Then, each interval while tracking is enabled, it calls the native
 * SendDrawCallsToUnity to overwrite a FrameStats struct and counts a sample. The interval comes
 * from shared app constants on Awake and on every game-context update. FlushData reports only the
 * latest stats, not a total, and then clears them.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.PerformanceTracking.ChangeEvents;
using UnityEngine;

namespace Belsavel.PerformanceTracking
{
    public class IOSDrawCallTracker : MonoBehaviour
    {
        public float timeBetweenSamples;

        /// <summary>
        /// "__Internal" binds to a function linked into the app itself, as Unity requires on iOS.
        /// The function fills the struct passed by reference, and its float result is not used.
        /// </summary>
        [DllImport("__Internal", EntryPoint = "SendDrawCallsToUnity")]
        static extern float SendDrawCallsToUnity([MarshalAs(UnmanagedType.Struct)]ref FrameStats internalStat);

        FrameStats _internalStats;
        int _samplesTaken;

        public IOSDrawCallTracker()
        {
            // Subscribed at construction and removed in OnDestroy.
            GameContextController.OnGameContextUpdated += HandleGameContextUpdated;
        }
        
        /// <summary>
        /// Set in Awake to the most recently awoken tracker.
        /// </summary>
        public static IOSDrawCallTracker Instance { get; set; }

        public bool IsDrawCallTrackingEnabled { get; private set; }

        public float GetDrawCallCount
        {
            get
            {
                return _internalStats.drawCallCount;
            }
        }

        public float GetBatchCount
        {
            get
            {
                return _internalStats.batchCount;
            }
        }

        public void Awake()
        {
            timeBetweenSamples = AppConstants.SharedConstants.Instance.DrawCallTrackingInterval;
            _samplesTaken = 0;

            Instance = this;
        }

        IEnumerator TakeSamples()
        {
            // The wait object is made once per coroutine run, so an interval change takes effect
            // only when the coroutine is started again.
            WaitForSeconds wait = new WaitForSeconds(timeBetweenSamples);
            yield return wait;

            // Tracking is rechecked after each wait, so turning it off ends the loop at the next
            // interval.
            while (IsDrawCallTrackingEnabled)
            {
                TakeSample();
                yield return wait;
            }
        }

        void OnDestroy()
        {
            GameContextController.OnGameContextUpdated -= HandleGameContextUpdated;
        }

        void HandleGameContextUpdated(Dictionary<string, object> updatedKeys)
        {
            timeBetweenSamples = AppConstants.SharedConstants.Instance.DrawCallTrackingInterval;
        }

        private void TakeSample()
        {
            SendDrawCallsToUnity(ref _internalStats);
            _samplesTaken++;
        }

        public bool HasData()
        {
            return _samplesTaken > 0;
        }

        #region Tracking toggling

        public void SetEnableDrawCallTracking(bool enabled)
        {
            if (IsDrawCallTrackingEnabled != enabled)
            {
                if (enabled)
                {
                    StartTracking();
                }
                else
                {
                    StopTracking();
                }
            }
        }

        public void ResetTracking()
        {
            // default(FrameStats) sets both counts to zero.
            _internalStats = default(FrameStats);
            _samplesTaken = 0;
        }

        protected void StopTracking()
        {
            IsDrawCallTrackingEnabled = false;

            ResetTracking();

            // This may be overkill here, but to clean up the last coroutine created for
            // this tracker, tell all coroutines to stop.
            StopAllCoroutines();
        }

        protected void StartTracking()
        {
        }

        #endregion

        public FPSSampleMessage FlushData()
        {
            if (_samplesTaken <= 0)
            {
                return null;
            }

            FPSSampleMessage message = new FPSSampleMessage();

            message.drawCallCount = _internalStats.drawCallCount;
            message.batchCount = _internalStats.batchCount;

            ResetTracking();

            return message;
        }

        /// <summary>
        /// Sequential layout with byte packing keeps the two floats in declared order with no
        /// padding, so the native side sees two consecutive floats.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FrameStats
        {
            public float drawCallCount;
            public float batchCount;
        }
    }
}
