using Belsavel.Core.ChangeEvents;
using Belsavel.JalneLio;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
    /// <summary>
    /// Component that tracks game failures such as the inability to load prefabs or broken sprite behaviours.
    /// </summary>
    public class FailureTracker : MonoBehaviour
    {
        private const string kPrefabLoaderFailEventKey = "prefabLoaderFailure";
        private const string kSpriteBehaviorFailureEventKey = "spriteBehaviorFailure";

        //We only want to track failures after the threshold is reached - we only want to send one failure, so halt tracking for a key after that happens.
        private static bool _prefabLoaderFailIsUntracked = true;

        // Tracks total number of failures
        private static int _numPrefabLoaderErrors;
        private static Dictionary<string, int> _failedPrefabsDictionary; // Stores a dictionary of prefab names to failure counts.

        private IFailureTrackerDelegate _delegate;

        // Assigns a delegate used to determine custom failure tracking logic.
        public void Configure(IFailureTrackerDelegate failureTrackerDelegate)
        {
            // The old delegate is cleaned up only when a different one replaces it; passing null
            // cleans it up and tracking goes back to the default.
            if (this._delegate != null &&
                !object.ReferenceEquals(this._delegate, failureTrackerDelegate))
            {
                _delegate.Cleanup();
            }
            this._delegate = failureTrackerDelegate;
        }

        // Initializes failure tracking.
        public void Start()
        {
            // Recreated on every Start, which resets the distinct-prefab count but not the static
            // total or the sent flag. Failures before Start are missed because the handlers are
            // added here.
            _failedPrefabsDictionary = new Dictionary<string, int>();
            PrefabLoader.LoadFailed += TryTrackPrefabLoaderFail;
            SpriteBehaviourExtensions.LoadFailed += TrackSpriteBehaviorFailure;
        }

        // Releases failure tracking.
        public void OnDestroy()
        {
            PrefabLoader.LoadFailed -= TryTrackPrefabLoaderFail;
            SpriteBehaviourExtensions.LoadFailed -= TrackSpriteBehaviorFailure;
        }

        // Begins tracking prefab load failures if certain criteria are met.
        public void TryTrackPrefabLoaderFail(object sender, PrefabLoaderFailureEventArgs eventArgs)
        {
            if (_failedPrefabsDictionary.ContainsKey(eventArgs.prefabName))
            {
                _failedPrefabsDictionary[eventArgs.prefabName]++;
            }
            else
            {
                _failedPrefabsDictionary.Add(eventArgs.prefabName, 1);
            }
            _numPrefabLoaderErrors++;

            // Strict comparisons: with a threshold of 3, the fourth distinct prefab or the fourth
            // total failure triggers the send.
            bool distinctPrefabsCountOverThreshold = _failedPrefabsDictionary.Count > AppConstants.SharedConstants.Instance.DistinctPrefabLoadFailureTrackingThreshold;
            bool totalErrorsCountOverThreshold = _numPrefabLoaderErrors > AppConstants.SharedConstants.Instance.TotalPrefabLoadFailureTrackingThreshold;
            bool shouldTrackPrefabLoaderFail = _prefabLoaderFailIsUntracked && (totalErrorsCountOverThreshold || distinctPrefabsCountOverThreshold);
            // ShouldAlwaysTrackPrefabLoaderFailure bypasses both the thresholds and the one-send
            // limit.
            if (shouldTrackPrefabLoaderFail || AppConstants.SharedConstants.Instance.ShouldAlwaysTrackPrefabLoaderFailure)
            {
                if (ShouldTrackFailures())
                {
                    // Cleared only after a send, so while tracking is disabled a later failure can
                    // still be reported once.
                    _prefabLoaderFailIsUntracked = false;
                    ChangeEventController.Instance.AddChangeEvent(new TrackerChangeEventMessage { key = kPrefabLoaderFailEventKey, value = eventArgs.prefabName });
                }
            }
        }

        // Tracks failures on sprite behaviors.
        public void TrackSpriteBehaviorFailure(string spriteNameOrUrl)
        {
            // Sprite failures have no threshold; each one is sent while tracking is enabled.
            if (ShouldTrackFailures())
            {
                ChangeEventController.Instance.AddChangeEvent(new TrackerChangeEventMessage { key = kSpriteBehaviorFailureEventKey, value = spriteNameOrUrl });
            }
        }

        // Determines whether to track failures.
        private bool ShouldTrackFailures()
        {
            // The global switch overrides the delegate; with no delegate, tracking defaults to on.
            if (!Belsavel.Core.AppConstants.SharedConstants.Instance.ShouldTrackFailures)
            {
                return false;
            }

            if (_delegate != null)
            {
                return _delegate.ShouldTrackFailures();
            }
            return true;
        }
    }
}
