/*
 * Wraps an FPSBucketTrackingData and feeds it each update's Time.deltaTime while started.
 * StartTracking registers the update handler and notes the start time, and StopTracking
 * unregisters it. Data collected so far stays until ResetData.
 */
using Belsavel.Core;
using Belsavel.PerformanceTracking.ChangeEvents;
using UnityEngine;

namespace Belsavel.PerformanceTracking
{
    public class FPSBucketTracker
    {
        FPSBucketTrackingData _fpsBucketTrackingData = new FPSBucketTrackingData();
        long _timeTrackingStart = 0;
        bool _started = false;

        public FPSBucketTrackingData TrackingData
        {
            get { return _fpsBucketTrackingData; }
        }

        public long TimeSinceTrackingStart
        {
            get
            {
                return TimeUtils.Now - _timeTrackingStart;
            }
        }

        public bool HasData
        {
            get
            {
                return _fpsBucketTrackingData.HasData;
            }
        }
        public bool IsTracking
        {
            get { return _started; }
        }

        public void StartTracking()
        {
            if (_started)
            {
                // Repeat starts are ignored, so the handler is never registered twice and the
                // start time is not moved.
                return;
            }

            _started = true;
            UnityLifecycleHelper.RegisterForUpdate(HandleUpdate);
            _timeTrackingStart = TimeUtils.Now;
        }

        public void StopTracking()
        {
            if (!_started)
            {
                return;
            }

            _started = false;
            UnityLifecycleHelper.UnregisterForUpdate(HandleUpdate);
        }

        public FPSSampleMessage SampleData()
        {
            // Returns null when stopped, even if data is held.
            if (!_started)
            {
                return null;
            }

            return _fpsBucketTrackingData.SampleData();
        }

        public void ResetData()
        {
            // The buffer has exactly FPSBucketDataLength entries because FlushData refuses any
            // other length. Its contents are discarded, and with no data nothing changes.
            float[] query = new float[_fpsBucketTrackingData.FPSBucketDataLength];
            _fpsBucketTrackingData.FlushData(query);
        }

        void HandleUpdate()
        {
            float deltaTime = Time.deltaTime;
            _fpsBucketTrackingData.AddData(deltaTime);
        }
    }
}
