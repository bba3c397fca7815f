/*
 * Drives one world-space flying sprite from a pooled view. Awake fills in any unassigned tween
 * controller, translation tween, reusable view and show/hide helper, subscribes to show events and
 * snapshots the tween settings. A controller then calls Configure, which turns the configured
 * world start and target points into local space, applies optional sizes and duration, hides the
 * sprite and marks the view as animating. When the helper reports show begin, a coroutine waits
 * this instance's delay, restores the sprite color, plays the tween once and reports start and
 * finish to the delegate before hiding the view. OnStore puts the snapshot back so each reuse
 * starts from the prefab's values.
 */
using System;
using UnityEngine;
using System.Collections;
using Belsavel.Core;

namespace Belsavel.UI
{
    [RequireComponent(typeof(ReusableView))]
    public class FlyingWorldObjectView : MonoBehaviour, IRecyclable, IConfigurable<FlyingObjectViewConfig>, IFlyingObjectView, IViewEventSubscriber, IViewShowBeginSubscriber
    {
        #region IRecylable implementation
        /// <summary>
        /// Left empty because per-flight state is written by Configure and tween values are put
        /// back in OnStore.
        /// </summary>
        public void OnReuse()
        {
        }

        public void OnStore()
        {
          // Configure only overwrites sizes and duration when the config supplies them, so without
          // this restore a reused view would keep the previous flight's values for any field the
          // next config omits.
          RestoreCachedTweenValues();
        }

        #endregion

        protected virtual void Awake()
        {
            if (_tweenController == null)
            { 
                // Falls back to a TweenController on this object; it must exist before
                // CacheInitialTweenValues reads its duration.
                _tweenController = this.GetOrAddComponent<TweenController>();
            }
            
            // With neither translation tween assigned, one TweenRectTranslationPoints serves as
            // both, so Configure writes Source and Target on the same component. If only one is
            // assigned, the other stays null and that end is skipped by every cast below.
            if (_translationTweenStart == null && _translationTweenTarget == null)
            {
                _translationTweenStart  = this.GetOrAddComponent<TweenRectTranslationPoints>();
                _translationTweenTarget = _translationTweenStart;
            }
            
            if (_reusableView == null)
            {
                _reusableView = GetComponent<ReusableView>();
            }
            
            if (_viewShowHideHelper == null)
            {
                _viewShowHideHelper = this.GetOrAddComponent<ViewShowHideHelper>();
            }
            // This subscription is what makes OnViewShowBegin fire and start playback; OnDestroy
            // removes it.
            _viewShowHideHelper.Subscribe(this);

            // Runs last so it reads the components resolved above, capturing prefab values before
            // any Configure call changes them.
            CacheInitialTweenValues();
        }
        
        protected virtual void OnDestroy()
        {
            _viewShowHideHelper.Unsubscribe(this);
        }
        
        protected virtual void OnDisable()
        {
            // Destroy the view if we are still animating. 
            if (_isAnimating)
            {
                // _isAnimating is raised by Configure and cleared only by Hide or animation
                // completion, so a view disabled mid-flight is destroyed rather than kept with a
                // half-played tween.
                Destroy(gameObject);
            }
        }

        /// <summary>
        /// Each nullable snapshot stays null when its tween is unassigned or does not implement
        /// ITargetable&lt;Vector3&gt;, which tells RestoreCachedTweenValues to skip it. Only the
        /// start tween's Source and the target tween's Target are captured, matching what Configure
        /// writes.
        /// </summary>
        private void CacheInitialTweenValues()
        {
            _originalDuration = _tweenController.DurationInSeconds;
            if (_spriteRenderer != null)
            {
                _originalSpriteColor = _spriteRenderer.color;
            }

            ITargetable<Vector3> startPositional = _translationTweenStart as ITargetable<Vector3>;
            if (startPositional != null)
            {
                _originalStartPosition = startPositional.Source;
            }
            ITargetable<Vector3> targetPositional = _translationTweenTarget as ITargetable<Vector3>;
            if (targetPositional != null)
            {
                _originalTargetPosition = targetPositional.Target;
            }
            ITargetable<Vector3> startScaling = _scalingTweenStart as ITargetable<Vector3>;
            if (startScaling != null)
            {
                _originalStartSize = startScaling.Source;
            }
            ITargetable<Vector3> targetScaling = _scalingTweenTarget as ITargetable<Vector3>;
            if (targetScaling != null)
            {
                _originalTargetSize = targetScaling.Target;
            }
        }
        
        /// <summary>
        /// Mirrors CacheInitialTweenValues field for field; duration is restored unconditionally
        /// because it is a plain float captured in Awake.
        /// </summary>
        private void RestoreCachedTweenValues()
        {
            _tweenController.DurationInSeconds = _originalDuration;
            var startPositional = _translationTweenStart as ITargetable<Vector3>;
            if (startPositional != null && _originalStartPosition != null)
            {
                startPositional.Source = _originalStartPosition.Value;
            }
            var targetPositional = _translationTweenTarget as ITargetable<Vector3>;
            if (targetPositional != null && _originalTargetPosition != null)
            {
                targetPositional.Target = _originalTargetPosition.Value;
            }
            var startScaling = _scalingTweenStart as ITargetable<Vector3>;
            if (startScaling != null && _originalStartSize != null)
            {
                startScaling.Source = _originalStartSize.Value;
            }
            var targetScaling = _scalingTweenTarget as ITargetable<Vector3>;
            if (targetScaling != null && _originalTargetSize != null)
            {
                targetScaling.Target = _originalTargetSize.Value;
            }
        }

        #region IConfigurable implementation
        /// <summary>
        /// Must run before the view is shown, since OnViewShowBegin reads the _delay set here.
        /// Absent optional config fields (sizes, duration, image URL) leave the current values
        /// untouched.
        /// </summary>
        public virtual void Configure(FlyingObjectViewConfig viewConfig)
        {
            var config = viewConfig.Config;

            _delegate = viewConfig.Delegate;
            
            // Cache this so we can undo after transforming to (0, 0, 0);
            var originalScale = transform.localScale;
            var originalRotation = transform.localRotation;
            // The reset exists only so the world-to-local conversion is taken against it; scale
            // and rotation are put back afterwards, but position is not.
            transform.Reset();
            
            Vector3 startPosition = transform.InverseTransformPoint(config.startWorldPosition);
            Vector3 targetPosition = transform.InverseTransformPoint(config.targetWorldPosition);
            
            transform.localScale = originalScale;
            transform.localRotation = originalRotation;
            
            ITargetable<Vector3> translation = _translationTweenStart as ITargetable<Vector3>;
            if (translation != null)
            {
                translation.Source = startPosition;
            }
            
            translation = _translationTweenTarget as ITargetable<Vector3>;
            if (translation != null)
            {
                translation.Target = targetPosition;
            }

            ITargetable<Vector3> scaling = _scalingTweenStart as ITargetable<Vector3>;
            if (scaling != null)
            {
                if (config.startSize != null)
                {
                    scaling.Source = config.startSize.Value;
                }
            }
            
            scaling = _scalingTweenTarget as ITargetable<Vector3>;
            if (scaling != null)
            {
                if (config.targetSize != null)
                {
                    scaling.Target = config.targetSize.Value;
                }
            }
            
            if (config.duration != null)
            {
                _tweenController.DurationInSeconds = config.duration.Value;
            }
            
            if (_spriteRenderer != null && !string.IsNullOrEmpty(config.imageUrl))
            {
                _spriteRenderer.AsyncLoadSprite(config.imageUrl);
            }

            // Manually set the size if we have one
            if (config.startSize != null)
            {
                // Sets the transform directly as well as the scaling tween's source, so the
                // starting scale is applied even when no scaling tween is assigned.
                transform.localScale = config.startSize.Value;
            }

            _index = viewConfig.Index;
            // A lone object waits the configured delay as is; in a batch each instance waits delay
            // times index, e.g. delay 0.2 with count 4 gives 0, 0.2, 0.4 and 0.6 seconds for
            // indexes 0 to 3.
            _delay = config.count <= 1 ? config.delay : config.delay * _index;

            // Hide the sprite until the tweening is played.
            if (_spriteRenderer != null)
            {
                // PlayAfterDelay later restores _originalSpriteColor from Awake, not whatever
                // color the sprite had just before this line.
                _spriteRenderer.color = Color.clear;
            }
            
            _tweenController.ResetController();

            // Raised last, arming OnDisable's destroy until completion or Hide clears it.
            _isAnimating = true;
        }
        #endregion

        #region IFlyingObjectView conformance
        // Rename gameObject to be less confusing, inside implementations should likely use `this`.
        GameObject IFlyingObjectView.gameObject
        {
            get { return this.gameObject; }
        }
        #endregion

        public void OnViewShowBegin(GameObject view)
        {
            // Reached through the helper subscription made in Awake; the coroutine runs on this
            // MonoBehaviour, so it stops if the object is deactivated or destroyed.
            StartCoroutine(PlayAfterDelay(_delay));
        }
        
        // Apply delay then play.
        private IEnumerator PlayAfterDelay(float delay)
        {
            // A zero or negative delay skips the wait and plays in the same frame as show begin.
            if (delay > 0)
            {
                yield return new WaitForSeconds(delay);
            }

            if (_spriteRenderer != null)
            {
                _spriteRenderer.color = _originalSpriteColor;
            }
            // The delegate is notified after PlayOneShot is called, so its viewLoadedCallback sees
            // a view whose tween is already running.
            _tweenController.PlayOneShot(() => { OnAnimationComplete(); });

            if (_delegate != null)
            {
                _delegate.OnPlayBegan(this);
            }
        }

        // Called when animation is finished playing, hide the view and notify the original delegate.
        private void OnAnimationComplete()
        {
            if (_delegate != null)
            {
                // The delegate hears first, with the index, so the controller can fire progress
                // and completion callbacks before the view hides.
                _delegate.OnAnimationComplete(_index);
            }

            _isAnimating = false;
            _reusableView.Hide();
        }

        /// <summary>
        /// Clearing _isAnimating first keeps OnDisable from destroying the object if hiding
        /// disables it.
        /// </summary>
        public void Hide()
        {
            _isAnimating = false;
            _reusableView.Hide();
        }

        /// <summary>
        /// Awake supplies defaults for the controller, translation tween, reusable view and helper;
        /// the sprite renderer and scaling tweens may stay null, and each use checks for that.
        /// </summary>
        [SerializeField, Optional] private SpriteRenderer _spriteRenderer;
        [SerializeField, Optional] private TweenBase _translationTweenStart;
        [SerializeField, Optional] private TweenBase _translationTweenTarget;
        [SerializeField, Optional] private TweenBase _scalingTweenStart;
        [SerializeField, Optional] private TweenBase _scalingTweenTarget;
        [SerializeField, Optional] private ReusableView _reusableView;
        [SerializeField, Optional] private ViewShowHideHelper _viewShowHideHelper;
        [SerializeField, Optional] protected TweenControllerBase _tweenController;
        
        /// <summary>
        /// Written by Configure; _index is this instance's position in its batch and _delay its
        /// computed wait.
        /// </summary>
        private IFlyingObjectViewDelegate _delegate;
        private float _delay;
        private int _index;
        private bool _isAnimating;


        //cache initial tween value
        private float _originalDuration;
        private Color _originalSpriteColor;
        private Vector3? _originalStartSize;
        private Vector3? _originalTargetSize;
        private Vector3? _originalStartPosition;
        private Vector3? _originalTargetPosition;
    }
    
    /// <summary>
    /// Per-instance setup passed to Configure: the shared flying-object config, this view's index
    /// in the batch, and the delegate to notify.
    /// </summary>
    public class FlyingObjectViewConfig
    {
        public Rewards.FlyingObject.IFlyingObjectConfig Config;
		public int Index;
		
		public IFlyingObjectViewDelegate Delegate;
    }
}
