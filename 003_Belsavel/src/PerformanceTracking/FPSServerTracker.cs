/*
 * Extends FPSTracker with frame-rate buckets for server reports. Each sample the base class takes
 * is also counted into the first bucket whose upper limit is at or above the sample's frame rate.
 * The seconds since the previous sample are added to that bucket's time, and OnSampleTaken is
 * raised. FlushData combines the base averages, minimums and deviations with the bucket arrays
 * into an FPSSampleMessage, then resets everything.
 */
using System;
using System.Collections.Generic;
using Belsavel.PerformanceTracking.ChangeEvents;
using UnityEngine;

namespace Belsavel.PerformanceTracking
{
    public class FPSServerTracker : FPSTracker
    {
        const int kMaxFrameRateSample = 1000;

        /// <summary>
        /// Starts with an empty delegate so it can be raised without a null check.
        /// </summary>
        public static event Action<float> OnSampleTaken = delegate { };

        SortedDictionary<int, int> _frameRateCounts = new SortedDictionary<int, int>();
        SortedDictionary<int, float> _frameRateTimes = new SortedDictionary<int, float>();

        /// <summary>
        /// With these defaults the bucket limits are 20, 25, 30, 35, 40, 45 and 1000; the minimum
        /// itself is not a limit.
        /// </summary>
        public int minFrameRateSampleBucket = 15;
        public int maxFrameRateSampleBucket = 45;
        public int frameRateSampleBucketStep = 5;

        private void Awake()
        {
            InitFrameSamples();
        }

        public bool HasData()
        {
            return _samplesTaken > 0;
        }

        public override void ResetTracking()
        {
            base.ResetTracking();
            _frameRateCounts = new SortedDictionary<int, int>();
            _frameRateTimes = new SortedDictionary<int, float>();

            InitFrameSamples();
        }

        protected override void TakeSample()
        {
            // Read before base.TakeSample runs, so it uses the last-sample time as it stood before
            // this sample.
            float secondsSinceLast = Time.time - _timeLastSampleTaken;

            base.TakeSample();
            IncrementFrameRateCounts(_frameRate, secondsSinceLast);

            OnSampleTaken(_frameRate);
        }

        void IncrementFrameRateCounts(float frameRate, float seconds)
        {
            foreach (KeyValuePair<int, int> x in _frameRateCounts)
            {
                int key = x.Key;
                // Keys enumerate in ascending order, so the first match is the smallest limit at
                // or above the rate. For example, 22 FPS counts under 25, 12 FPS under 20 and 50
                // FPS under 1000; a rate above 1000 is not counted.
                if (frameRate <= key)
                {
                    _frameRateCounts[key]++;
                    _frameRateTimes[key] += seconds;
                    break;
                }
            }
        }

        void InitFrameSamples()
        {
            // Fills the buckets only when empty; ResetTracking swaps in new dictionaries first, so
            // this refills them.
            if (_frameRateCounts.Count == 0)
            {
                for (int i = minFrameRateSampleBucket + frameRateSampleBucketStep; i <= maxFrameRateSampleBucket; i += frameRateSampleBucketStep)
                {
                    _frameRateCounts[i] = 0;
                    _frameRateTimes[i] = 0;
                }
                _frameRateCounts[kMaxFrameRateSample] = 0;
                _frameRateTimes[kMaxFrameRateSample] = 0;
            }
        }

        public FPSSampleMessage FlushData()
        {
            if (_samplesTaken <= 0)
            {
                return null;
            }

            FPSSampleMessage message = new FPSSampleMessage();

            message.fpsAvg = _frameRateAverage;
            message.fpsMin = _frameRateMin;
            message.fpsStdDeviation = GetFrameRateStdDeviation();
            message.frameTimeAvg = _frameTimeAverage;
            message.frameTimeMax = _frameTimeMax;
            message.frameTimeStdDeviation = GetFrameTimeStdDeviation();

            // Both maps get the same keys in InitFrameSamples, so the arrays, filled in ascending
            // key order, line up index by index.
            if (_frameRateCounts.Count == _frameRateTimes.Count)
            {
                message.fpsBuckets = new int[_frameRateCounts.Count];
                message.fpsBucketCounts = new int[_frameRateCounts.Count];
                message.fpsBucketTimes = new float[_frameRateCounts.Count];
                int i = 0;
                foreach (int level in _frameRateCounts.Keys)
                {
                    message.fpsBuckets[i] = level;
                    message.fpsBucketCounts[i] = _frameRateCounts[level];
                    message.fpsBucketTimes[i] = _frameRateTimes[level];
                    i++;
                }
            }

            ResetTracking();

            return message;
        }

        float GetFrameRateStdDeviation()
        {
            if (_samplesTaken == 0)
            {
                return 0.0f;
            }

            return Mathf.Sqrt(_frameRateVarianceSum / _samplesTaken);
        }

        float GetFrameTimeStdDeviation()
        {
            if (_samplesTaken == 0)
            {
                return 0.0f;
            }

            return Mathf.Sqrt(_frameTimeVarianceSum / _samplesTaken);
        }
    }
}
