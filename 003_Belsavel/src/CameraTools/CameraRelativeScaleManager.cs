using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;
using Debug = System.Diagnostics.Debug;

namespace Belsavel.CameraTools
{
    /// <summary>
    /// Calls UpdateScale on registered scripts at most about every 45 ms. Newly registered scripts
    /// are scaled in the first LateUpdate after they register.
    /// </summary>
    public class CameraRelativeScaleManager : Singleton<CameraRelativeScaleManager>
    {
        // The amount of time that should pass between updates of the billboard scripts.
        // 45msec = ~20 times a second
        private const int kUpdateIntervalMs = 45;

        private HashSet<CameraRelativeScale> _scaleScripts;
        // Using a collection to store the scripts that were recently added so we're saving a little bit of performance when iterating through the bigger _scaleScripts array
        private HashSet<CameraRelativeScale> _recentlyAddedScaleScripts;
        private System.Diagnostics.Stopwatch _timer;
        /// <summary>
        /// Plane through the camera position facing the camera's forward direction, rebuilt every
        /// LateUpdate.
        /// </summary>
        private Plane _cameraPlane;

        private void Awake()
        {
            _scaleScripts = new HashSet<CameraRelativeScale>();
            _recentlyAddedScaleScripts = new HashSet<CameraRelativeScale>();
            _timer = new System.Diagnostics.Stopwatch();
            _cameraPlane = new Plane();
        }

        public void RegisterScaleScript(CameraRelativeScale billboard)
        {
            // Calls made before Awake are ignored.
            if (_scaleScripts == null) { return; }

            // if the script is already registered don't do anything
            if (!_scaleScripts.Add(billboard)) { return; }

            _recentlyAddedScaleScripts.Add(billboard);

            // The timer runs only while something is registered, so no full passes happen while
            // the set is empty.
            if (_scaleScripts.Count == 1)
            {
                // start scaling calculation - first script since last reset was added
                _timer.Reset();
                _timer.Start();
            }
        }

        /// <summary>
        /// Unregister CameraRelativeScale scripts on the case when the object 
        /// gets destroyed / disabled.
        /// </summary>
        public void UnregisterScaleScript(CameraRelativeScale billboard)
        {
            if (_scaleScripts == null) { return; }
            _scaleScripts.Remove(billboard);

            if (_recentlyAddedScaleScripts != null)
            {
                _recentlyAddedScaleScripts.Remove(billboard);
            }

            if (_scaleScripts.Count == 0)
            {
                // there is nothing to process anymore - stop the timer
                _timer.Stop();
            }
        }

        void LateUpdate()
        {
            // Without a main camera the plane keeps its last value.
            if(Camera.main != null)
            {
                _cameraPlane.SetNormalAndPosition(Camera.main.transform.forward, Camera.main.transform.position);
            }

            // if its time, update
            if (_timer.ElapsedMilliseconds > kUpdateIntervalMs)
            {
                UpdateScaleScripts();
                // The full pass already scaled the new scripts, so clearing here prevents a second
                // update in the same frame.
                _recentlyAddedScaleScripts.Clear();
            }

            // if new scripts got registered since last reset, update them as well
            if (_recentlyAddedScaleScripts.Count > 0)
            {
                UpdateRecentlyAddedScaleScripts();
                _recentlyAddedScaleScripts.Clear();
            }
        }

        /// <summary>
        /// Updates all the scale scripts.
        /// </summary>
        private void UpdateScaleScripts()
        {
            // Update each registered object
            using (var it = _scaleScripts.GetEnumerator())
            {
                // UpdateScale must not register or unregister scripts, because changing a HashSet
                // while it is being enumerated throws.
                while (it.MoveNext())
                {
                    var billboard = it.Current;
                    billboard.UpdateScale(_cameraPlane);
                }
            }

            // The interval is measured from the end of the last full pass.
            _timer.Reset();
            _timer.Start();
        }

        /// <summary>
        /// Updates the recently added scale scripts.
        /// </summary>
        private void UpdateRecentlyAddedScaleScripts()
        {
            // Update each registered object
            using (var it = _recentlyAddedScaleScripts.GetEnumerator())
            {
                while (it.MoveNext())
                {
                    var billboard = it.Current;
                    billboard.UpdateScale(_cameraPlane);
                }
            }
        }
    }
}
