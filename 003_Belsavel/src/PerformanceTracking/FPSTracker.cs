using UnityEngine;

namespace Belsavel.PerformanceTracking
{
    /// <summary>
    /// Measures the frame rate: every sampleIntervalSeconds it takes a sample (frames counted over
    /// the interval) and keeps running average, minimum/maximum and variance sums of the frame
    /// rate and of the frame time (milliseconds).
    /// </summary>
    public class FPSTracker : MonoBehaviour
    {
        public float sampleIntervalSeconds = 1f;

        protected int _samplesTaken;
        protected float _timeLastSampleTaken;
        protected float _frameRate;
        protected float _frameRateAverage;
        protected float _frameRateMin;
        protected float _frameRateVarianceSum;
        protected float _frameTimeAverage;
        protected float _frameTimeMax;
        protected float _frameTimeVarianceSum;

        private int _framesSinceLastSample;

        protected virtual void Update()
        {
            _framesSinceLastSample++;
            // Time.time is scaled game time, so timeScale stretches the interval. Frames are
            // counted on every Update whether or not a sample is taken.
            if (Time.time - _timeLastSampleTaken >= sampleIntervalSeconds)
            {
                TakeSample();
            }
        }

        public virtual void ResetTracking()
        {
            _samplesTaken = 0;
            _frameRate = _frameRateAverage = _frameRateMin = _frameRateVarianceSum = 0f;
            _frameTimeAverage = _frameTimeMax = _frameTimeVarianceSum = 0f;
            _framesSinceLastSample = 0;
            // Restarts the interval from now, so the next sample covers only frames after the
            // reset.
            _timeLastSampleTaken = Time.time;
        }

        protected virtual void TakeSample()
        {
            float now = Time.time;
            float elapsed = now - _timeLastSampleTaken;
            _timeLastSampleTaken = now;
            // A zero interval or no frames would divide by zero. The sample is dropped, but the
            // clock has already moved on.
            if (elapsed <= 0f || _framesSinceLastSample == 0)
            {
                return;
            }

            // Example: 30 frames over 0.5 s give a rate of 60 and a frame time of 1000 * 0.5 / 30
            // = 16.67 ms.
            _frameRate = _framesSinceLastSample / elapsed;
            float frameTime = elapsed * 1000f / _framesSinceLastSample;
            _framesSinceLastSample = 0;

            _samplesTaken++;
            // Welford's running mean and sum of squared differences.
            float rateDelta = _frameRate - _frameRateAverage;
            _frameRateAverage += rateDelta / _samplesTaken;
            // Multiplies the old-mean delta by the new-mean delta. Variance is this sum divided by
            // _samplesTaken, or by one less for the sample variance.
            _frameRateVarianceSum += rateDelta * (_frameRate - _frameRateAverage);
            float timeDelta = frameTime - _frameTimeAverage;
            _frameTimeAverage += timeDelta / _samplesTaken;
            _frameTimeVarianceSum += timeDelta * (frameTime - _frameTimeAverage);

            // The first sample seeds the minimum; otherwise Min would keep the reset value of 0
            // forever.
            _frameRateMin = _samplesTaken == 1 ? _frameRate : Mathf.Min(_frameRateMin, _frameRate);
            _frameTimeMax = Mathf.Max(_frameTimeMax, frameTime);
        }
    }
}
