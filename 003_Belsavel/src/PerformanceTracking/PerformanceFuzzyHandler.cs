using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Belsavel.PerformanceTracking
{
    /// <summary>
    /// Manages deciding whether processors are performing appropriately or not.
    ///
    /// In short, people want butter smooth animations when animating, but performance can be protected if
    /// dips in performance only happen occasionally. Thus, we use a "fuzzy framerate" algorithm to support
    /// dips in performance for the time needed to handle these situations, but switch between quality levels
    /// within reason. This avoids, people flipping back and forth between quality levels quickly, but allows
    /// for the necessary dips.
    /// 
    /// Rolling average: The fuzzy modifier is an average of past FPS samples as fuzzy math. Tiers are specified
    /// as FPS thresholds relative to a base FPS value, scaled by the target framerate, and are compared against
    /// the average FPS of the last X samples.
    /// </summary>
    public class PerformanceFuzzyHandler
    {
        /// <summary>
        /// How many FPS samples will be kept in memory. Only the most recent samples will be
        /// counted when calculating the rolling average, because quality settings take time
        /// to handle, so these changes might not affect FPS.
        /// </summary>
        const int kSampleCount = 5;

        /// <summary>
        /// The given FPS thresholds are based off of this FPS value.
        /// </summary>
        const float kBaseFps = 60;

        /// <summary>
        /// Keeps track of FPS values for a configurable number of frames
        /// </summary>
        private Queue<float> _fpsSamples = new Queue<float>();

        /// <summary>
        /// The target framerate specified in the Unity project settings.
        /// http://docs.unity3d.com/ScriptReference/Application-targetFrameRate.html
        /// </summary>
        private int _targetFrameRate;

        /// <summary>
        /// Track all potential listeners and failover indexes (i.e. indexes for listeners for tiers when the user isn't using them directly).
        /// </summary>
        private Dictionary<PerformanceTier, SortedList<IPerformanceListener, int>> _listeners;

        /// <summary>
        /// Order in which listeners were first added, used to keep listeners with equal priorities apart.
        /// </summary>
        private Dictionary<IPerformanceListener, int> _insertionOrder = new Dictionary<IPerformanceListener, int>();

        /// <summary>
        /// Keeps track of which listener will be notified to update their settings next.
        /// </summary>
        private int _listenerIndex = int.MaxValue;

        /// <summary>
        /// The tier used before this one.
        /// </summary>
        private PerformanceTier _lastTier;

        /// <summary>
        /// The current tier the processor is at.
        /// </summary>
        private PerformanceTier _currentTier;
        
        /// <summary>
        /// Reference to quality tier options (may be expanded later) so we can iterate over them
        /// </summary>
        private PerformanceTier[] _tiers = (PerformanceTier[])System.Enum.GetValues(typeof(PerformanceTier));

        /// <param name="targetFrameRate">The target framerate.</param>
        public PerformanceFuzzyHandler(int targetFrameRate)
        {
            this._targetFrameRate = targetFrameRate;

            this._listeners = new Dictionary<PerformanceTier, SortedList<IPerformanceListener, int>>();

            this._lastTier = _currentTier = PerformanceTier.ULTRA;
        }

        /// <summary>
        /// The current tier the processor is at.
        /// </summary>
        public PerformanceTier CurrentTier
        {
            get { return this._currentTier; }
        }

        /// <summary>
        /// Comparator for organizing listeners based on their tracking priority.
        /// </summary>
        private class TrackingPriorityComparer : IComparer<IPerformanceListener>
        {
            /// <summary>
            /// Shares the handler's insertion-order map, so listeners added later get their order
            /// without a new comparer.
            /// </summary>
            private readonly Dictionary<IPerformanceListener, int> _insertionOrder;

            public TrackingPriorityComparer(Dictionary<IPerformanceListener, int> insertionOrder)
            {
                this._insertionOrder = insertionOrder;
            }

            public int Compare(IPerformanceListener e1, IPerformanceListener e2)
            {
                int result = e1.TrackingPriority().CompareTo(e2.TrackingPriority());
                // Equal priorities fall back to insertion order, so distinct listeners never
                // compare equal, which would make SortedList reject them as duplicates.
                if (result != 0 || ReferenceEquals(e1, e2)) return result;
                int order1, order2;
                // An unknown listener sorts before all known ones.
                if (!this._insertionOrder.TryGetValue(e1, out order1)) order1 = -1;
                if (!this._insertionOrder.TryGetValue(e2, out order2)) order2 = -1;
                return order1.CompareTo(order2);
            }
        }

        public void AddListener(IPerformanceListener listener)
        {
            IComparer<IPerformanceListener> comparator = new TrackingPriorityComparer(this._insertionOrder);
            if (!this._insertionOrder.ContainsKey(listener))
            {
                // The first registration fixes the order; re-adding keeps the original position.
                this._insertionOrder[listener] = this._insertionOrder.Count;
            }
            var tiers = System.Linq.Enumerable.ToArray(listener.GetTiers());
            for (int i = 0; i < tiers.Length; i++)
            {
                PerformanceTier pt = tiers[i];
                if (!this._listeners.ContainsKey(pt))
                {
                    // We allow listeners to have the same indexes, but use insertion order as a fallback when the indexes are the same
                    this._listeners[pt] = new SortedList<IPerformanceListener, int>(comparator);
                }
                // SortedList.Add throws if this listener is already registered for the tier.
                this._listeners[pt].Add(listener, 0);
            }
        }

        public void RemoveListener(IPerformanceListener listener)
        {
            var tiers = System.Linq.Enumerable.ToArray(listener.GetTiers());
            for (int i = 0; i < tiers.Length; i++)
            {
                PerformanceTier pt = tiers[i];
                // Throws if no listener was ever added for this tier.
                this._listeners[pt].Remove(listener);
            }
        }

        // Serves as the workhorse for the fuzzy framerate
        public void UpdateOnTrackPerformance(float frameRate)
        {
            this.UpdateRollingAverage(frameRate);

            // Do nothing until enough samples are collected
            if (this._fpsSamples.Count < PerformanceFuzzyHandler.kSampleCount) return;

            float averageFps = this.GetRollingAverage();
            PerformanceTier tier = this.GetTier(averageFps);
            if (tier != this._currentTier)
            {
                // The performance manager will instantly update this value, even if it's switching because of the
                // *fuzzy* algorithm - which inadvertently allows the frame rate to push the tier all the way to an appropriate rung
                this._lastTier = this._currentTier;
                this._currentTier = tier;
                // A tier change restarts notification, and listeners are updated one per sample
                // call.
                this._listenerIndex = 0;
            }
            else if (this.ShouldNotifyListener())
            {
                // Listeners are notified in priority order, spreading quality changes over several
                // samples.
                this._listeners[this._currentTier].Keys[this._listenerIndex].UpdateOnTierChange(this._lastTier, this._currentTier);
                this._listenerIndex++;
            }
        }

        public float GetRollingAverage()
        {
            if (this._fpsSamples.Count == 0) return 0;

            float avg = 0;
            foreach (var sample in this._fpsSamples)
            {
                avg += sample;
            }
            return avg / this._fpsSamples.Count;
        }

        private bool ShouldNotifyListener()
        {
            return this._listeners.ContainsKey(this._currentTier) && this._listenerIndex < this._listeners[this._currentTier].Count;
        }

        private PerformanceTier GetTier(float frameRate)
        {
            int currentThreshold = this.GetThreshold(this._currentTier);
            // Thresholds are the tier's enum value scaled by target/60; for example, a tier value
            // of 45 with a 30 fps target gives 22.
            if (frameRate > currentThreshold)
            {
                // If we went over the currently targeted tier, keep increasing the tier until we find an appropriate spot
                for (int i = this._tiers.Length - 1; i >= 0; i--)
                {
                    var tier = this._tiers[i];
                    int tierThreshold = this.GetThreshold(tier);
                    if (frameRate > tierThreshold)
                    {
                        return tier;
                    }
                }
                // Likely can never happen, but just in case
                return PerformanceTier.DEGENERATE;
            }

            if (frameRate < currentThreshold)
            {
                // If we went under the currently targeted tier, keep decreasing the tier until we find an appropriate spot
                foreach (var tier in this._tiers)
                {
                    int tierThreshold = this.GetThreshold(tier);
                    if (frameRate < tierThreshold)
                    {
                        return tier;
                    }

                }
                // Only get this tier if really bad things happen - even then, we assume the math works out so that we don't
                // hit this (e.g. float rounding error in ULTRA to DEGENERATE)
                return PerformanceTier.ULTRA;
            }

            // Doing nothing, try the next frame
            return this._currentTier;
        }

        private void UpdateRollingAverage(float frameRateSample)
        {
            _fpsSamples.Enqueue(frameRateSample);
            // Keeps only the latest kSampleCount samples.
            if (_fpsSamples.Count > kSampleCount)
            {
                _fpsSamples.Dequeue();
            }
        }

        private int GetThreshold(PerformanceTier tier)
        {
            // The float result is truncated toward zero.
            return (int) ((int)tier * (_targetFrameRate / PerformanceFuzzyHandler.kBaseFps));
        }
    }
}
