using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;

namespace Belsavel.UI
{
    /// <summary>
    /// Scratcher effect logic. Handles the scratching process and all accompanying logic management.
    /// </summary>
    [RequireComponent(typeof(Mask))]
    [RequireComponent(typeof(RawImage))]
    public class ScratcherEffect : MonoBehaviour, IDisposable
    {
        // -------------------------- Fields -------------------------- 
    
        [SerializeField] private RawImage _rawImage;
        /// <summary>
        /// Each poll copies the render texture back to the CPU. Must be at least 1, because with 0
        /// the polling loop never yields.
        /// </summary>
        [SerializeField, InspectorComment("How many frames the view will wait between polling scratcher progress.")]
        private int _samplingRateDelay = 5;

        /// <summary>
        /// Null until the asynchronous load started by Initialize delivers a manager.
        /// </summary>
        private ScratcherEffectManager _scratcherManager;
        private Action _completionCallback;

        private Coroutine _runningCoroutine;

        // -------------------------- Properties -------------------------- 

        public bool IsPlaying { get; private set; }
        
        // -------------------------- Public Methods -------------------------- 

        /// <summary>
        /// Request the current progress of the scratcher manager.
        /// </summary>
        /// <returns>The progress [0 - 1] of the scratch area.</returns>
        public float GetProgress()
        {
            // Calling this before the manager has loaded dereferences null.
            return _scratcherManager.GetProgress();
        }
        
        /// <summary>
        /// Performs all of the logic required to enable the functionality of the scratcher view.
        /// 
        /// The provided parameters indicate when the view will fire callbacks containing comparison information 
        /// regarding the scratcher's current progress.
        /// </summary>
        /// <param name="progressThreshold">Optional - checks for progress updates based on the percentage of progress (0 - 1).</param>
        /// <param name="progressCallback">Provides the progress value on every call.</param>
        /// <param name="completionThreshold">Optional - the scratch percentage (0 - 1) at which the scratcher will clear.</param>
        /// <param name="onCompleteCallback">Called when the scratcher has cleared by completing its threshold.</param>
        public void StartScratcher(float progressThreshold = 0f, Action<float> progressCallback = null, float completionThreshold = 1f, Action onCompleteCallback = null)
        {
            // Returns without starting, and IsPlaying stays false, when the object is inactive,
            // since a coroutine cannot start then.
            if (!isActiveAndEnabled) return;

            IsPlaying = true;
            // May run before Initialize's load finishes, because the coroutine waits for the
            // manager.
            _runningCoroutine = StartCoroutine(ScratcherCoroutine(progressThreshold, progressCallback, completionThreshold, onCompleteCallback));
        }
        
        /// <summary>
        /// Stops polling, so neither callback fires after this.
        /// </summary>
        public void ResetScratcher()
        {
            if (_runningCoroutine != null)
            {
                StopCoroutine(_runningCoroutine);
                _runningCoroutine = null;
            }

            IsPlaying = false;
            
            // The manager may still be loading or may already be disposed.
            if (_scratcherManager != null)
            {
                _scratcherManager.ResetScratcher();
                _scratcherManager.IsScratchingEnabled = false;
            }
        }

        public void ClearScratcher()
        {
            _scratcherManager.ClearScratcher();
        }
        
        public void Initialize()
        {
           // The manager is one shared instance. The callback gets null when one already exists or
           // is still loading.
           ScratcherEffectManager.LoadScratcherEffectManager(effectManager =>
            {
                if (effectManager != null)
                {
                    _scratcherManager = effectManager;
                    // The image is shown only once a manager is ready to configure it.
                    _rawImage.enabled = true;
                    _scratcherManager.Configure(_rawImage);
                }
                
                // If the view's instance has been destroyed before the load request has been set this will be null;
                // we do not want to try to start the coroutine
                // If the view has already started then we can just allow it to reset itself.
                else if (IsPlaying)
                {
                    ResetScratcher();
                }
            });
        }

        public void Dispose()
        {
            if (_runningCoroutine != null)
            {
                StopCoroutine(_runningCoroutine);
                _runningCoroutine = null;
            }

            IsPlaying = false;

            // Cancels a load still in flight before tearing down the manager.
            ScratcherEffectManager.CancelLoadScratcherEffectManager();
            
            if (_scratcherManager != null)
            {
                _scratcherManager.Dispose();
                _scratcherManager = null;
            }
            
            _rawImage.enabled = false;
        }

        // -------------------------- Private Methods -------------------------- 

        private IEnumerator ScratcherCoroutine(float progressThreshold, Action<float> progressCallback, float completionThreshold, Action onCompleteCallback)
        {
            // Polls every frame until Initialize's callback assigns the manager.
            while (_scratcherManager == null)
            {
                yield return null;
            }
            
            _scratcherManager.IsScratchingEnabled = true;
            
            float lastProgress = 0f;
            float currentProgress = 0f;
        
            // Progress is at most 1, so a completion threshold above 1 never completes.
            while (currentProgress < completionThreshold)
            {
                currentProgress = GetProgress();

                // Trigger progress updates if we've hit the given threshold
                if (currentProgress - lastProgress >= progressThreshold)
                {
                    // lastProgress moves only when the callback fires. For example, with a
                    // threshold of 0.1 and a last value of 0.2, 0.25 stays silent and 0.31 fires.
                    lastProgress = currentProgress;
                    progressCallback?.Invoke(currentProgress);
                }
                
                for (var i = 0; i < _samplingRateDelay; i++)
                {
                    yield return null;
                }
            }

            // Fills the whole layer, so the scratcher reads as fully cleared before listeners run.
            _scratcherManager.ClearScratcher();
            // Cleared before the callback, so the callback can start the scratcher again.
            IsPlaying = false;

            // Fire off any completion callbacks the user provided
            onCompleteCallback?.Invoke();
        }
    }
}
