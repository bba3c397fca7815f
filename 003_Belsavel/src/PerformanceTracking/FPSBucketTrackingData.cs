/*
 * Histogram of frame time by frame-rate bucket. AddData converts a frame's duration to FPS and
 * adds the duration to the matching bucket, so each bucket holds time spent at that rate, not a
 * frame count. SampleData derives a time-weighted average and standard deviation from the buckets,
 * and FlushData copies them out and clears them.
 */
using Belsavel.PerformanceTracking.ChangeEvents;
using UnityEngine;

namespace Belsavel.PerformanceTracking
{
    public class FPSBucketTrackingData
    {
        private int _fpsBucketMax = 60;

        private float[] _fpsBucketData;
        private int _fpsBucketSize;
        private bool _hasData = false;

        public FPSBucketTrackingData(int fpsBucketSize = 5, int fpsBucketMax = 60)
        {
            _fpsBucketSize = fpsBucketSize;
            _fpsBucketMax = fpsBucketMax;
            _fpsBucketData = new float[FPSBucketDataLength];
            for (int i = 0; i < FPSBucketDataLength; i++)
            {
                _fpsBucketData[i] = 0f;
            }
        }

        public int FPSBucketDataLength
        {
            // Integer division plus one. With a size of 5 and a max of 60, this is 60/5+1 = 13
            // buckets, indexes 0 to 12, and the last one collects everything at or above 60 FPS.
            get { return _fpsBucketMax / _fpsBucketSize + 1; }
        }

        public bool HasData
        {
            get { return _hasData; }
        }

        public void AddData(float frameTime)
        {
            // A zero frame time is skipped, which also keeps 1/frameTime from dividing by zero.
            if (Mathf.Approximately(frameTime, 0f))
            {
                return;
            }

            float fps = 1f / frameTime;
            // Example: a frameTime of 0.02 gives 50 FPS and bucket 10; 0.004 gives 250 FPS and
            // bucket 50, which is clamped to 12.
            int fpsBucket = Mathf.FloorToInt(fps / _fpsBucketSize);
            fpsBucket = Mathf.Clamp(fpsBucket, 0, FPSBucketDataLength - 1);
            _fpsBucketData[fpsBucket] += frameTime;

            _hasData = true;
        }

        public FPSSampleMessage SampleData()
        {
            FPSSampleMessage message = new FPSSampleMessage();

            // Compute FPS Average - Weighted by the amount of time spent at each FPS
            float totalTime = 0.0f;
            float totalFPSTime = 0f;
            float minFPS = -1f;
            for (int i = 0; i < _fpsBucketData.Length; i++)
            {
                if (_fpsBucketData[i] > 0 && minFPS < 0)
                {
                    minFPS = i;
                }
                float timeForFPS = _fpsBucketData[i];
                // Each bucket is counted at its lower bound, i times the bucket size.
                float fps = i * _fpsBucketSize;
                totalFPSTime += fps * timeForFPS;
                totalTime += timeForFPS;
            }

            message.fpsAvg = totalFPSTime / totalTime;
            message.fpsMin = minFPS;

            // Compute FPS StdDeviation - Weighted by the amount of time spent at each FPS
            float totalStdDeviation = 0f;
            for (int i = 0; i < _fpsBucketData.Length; i++)
            {
                float timeAtFPS = _fpsBucketData[i];
                // Example: 1 s in bucket 10 (50 FPS) and 1 s in bucket 6 (30 FPS) give an average
                // of 40 and a deviation of sqrt((100+100)/2) = 10.
                float stdDev = Mathf.Pow(i * _fpsBucketSize - message.fpsAvg, 2);
                totalStdDeviation += timeAtFPS * stdDev;
            }
            message.fpsStdDeviation = Mathf.Sqrt(totalStdDeviation / totalTime);

            return message;
        }

        public bool FlushData(float[] outData)
        {
            if (!_hasData)
            {
                return false;
            }

            // outData must have exactly FPSBucketDataLength entries; otherwise nothing is copied
            // or cleared.
            if (outData.Length != FPSBucketDataLength)
            {
                return false;
            }

            for (int i = 0; i < _fpsBucketData.Length; i++)
            {
                outData[i] = _fpsBucketData[i];
                _fpsBucketData[i] = 0f;
            }
            _hasData = false;

            return true;
        }
    }
}
