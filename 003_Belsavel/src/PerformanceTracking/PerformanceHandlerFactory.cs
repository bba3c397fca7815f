using UnityEngine;

namespace Belsavel.PerformanceTracking
{
    /// <summary>
    /// The one performance handler: it gets every frame-rate sample the FPS tracker takes.
    /// </summary>
    public static class PerformanceHandlerFactory
    {
        private const int kDefaultTargetFrameRate = 30;
        private static PerformanceFuzzyHandler _instance;

        public static PerformanceFuzzyHandler GetInstance()
        {
            if (_instance == null)
            {
                int target = Application.targetFrameRate > 0 ? Application.targetFrameRate : kDefaultTargetFrameRate;
                _instance = new PerformanceFuzzyHandler(target);
                FPSServerTracker.OnSampleTaken += _instance.UpdateOnTrackPerformance;
            }
            return _instance;
        }
    }
}
