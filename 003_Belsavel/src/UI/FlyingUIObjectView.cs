/*
 * Drives one UI flying object from a pooled view: an Image or UI3DImage and an optional label show
 * the content, tweens move and size it, and a CanvasGroup keeps it invisible until it plays. Awake
 * fills in unassigned components, subscribes to show events and snapshots tween settings.
 * Configure, called by a controller before showing, turns world start and target points into local
 * 2D positions and applies optional sizes, duration, image and text. Show begin starts a coroutine
 * that waits the per-index delay, makes the group visible, plays the tween once and reports start
 * and finish to the delegate before hiding. OnStore puts the snapshot back for the next reuse.
 */
using UnityEngine;
using System.Collections;
using Belsavel.Core;
using UnityEngine.UI;
using System;

namespace Belsavel.UI
{
    [RequireComponent(typeof(ReusableView))]
    public class FlyingUIObjectView : MonoBehaviour, IRecyclable, IConfigurable<FlyingObjectViewConfig>, IFlyingObjectView, IViewEventSubscriber, IViewShowBeginSubscriber
    {
        #region IRecylable implementation
        /// <summary>
        /// Left empty; Configure writes the per-flight state and OnStore restores the tween values.
        /// </summary>
        public void OnReuse()
        {
        }

        public void OnStore()
        {
            // Configure overwrites sizes and duration only when the config supplies them, so this
            // restore keeps a reused view from inheriting the previous flight's values.
            RestoreCachedTweenValues();
        }
        
        #endregion

        protected virtual void Awake()
        {
            if (_tweenController == null)
            { 
                _tweenController = this.GetOrAddComponent<TweenController>();
            }

            if (_canvasGroup == null)
            {
                // Needed unconditionally because Configure and PlayAfterDelay set its alpha
                // without a null check.
                _canvasGroup = this.GetOrAddComponent<CanvasGroup>();
            }

            // An Image is added only when no UI3DImage is assigned either, so a view built for 3D
            // content keeps _image null and takes the UI3DImage paths in Configure.
            if (_image == null && _ui3DImage == null)
            {
                _image   = this.GetOrAddComponent<Image>();
            }
            
            // With neither translation tween assigned, one component acts as both start and
            // target; if only one is assigned, the other end is skipped wherever it is cast.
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
            _viewShowHideHelper.Subscribe(this);
            
            // Runs after all components are resolved, so it captures prefab values before the
            // first Configure.
            CacheInitialTweenValues();
        }
        
        protected virtual void OnDestroy()
        {
            _viewShowHideHelper.Unsubscribe(this);
        }
        
        /// <summary>
        /// A snapshot stays null when its tween is unassigned or not ITargetable&lt;Vector3&gt;,
        /// and RestoreCachedTweenValues then leaves that value alone.
        /// </summary>
        private void CacheInitialTweenValues()
        {
            _originalDuration = _tweenController.DurationInSeconds;
            var startPositional = _translationTweenStart as ITargetable<Vector3>;
            if (startPositional != null)
            {
                _originalStartPosition = startPositional.Source;
            }
            var targetPositional = _translationTweenTarget as ITargetable<Vector3>;
            if (targetPositional != null)
            {
                _originalTargetPosition = targetPositional.Target;
            }
            var startScaling = _scalingTweenStart as ITargetable<Vector3>;
            if (startScaling != null)
            {
                _originalStartSize = startScaling.Source;
            }
            var targetScaling = _scalingTweenTarget as ITargetable<Vector3>;
            if (targetScaling != null)
            {
                _originalTargetSize = targetScaling.Target;
            }
        }
        
        /// <summary>
        /// Mirrors CacheInitialTweenValues; duration is always written back since it is a plain
        /// float.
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
        /// Must run before show, because OnViewShowBegin reads _delay from here. Nothing marks the
        /// view as animating and there is no OnDisable handler, so a view disabled mid-flight is
        /// not destroyed.
        /// </summary>
        public virtual void Configure(FlyingObjectViewConfig viewConfig)
        {
            var config = viewConfig.Config;
            _delegate = viewConfig.Delegate;
            
            // Cache this so we can undo after transforming to (0, 0, 0);
            var originalScale = transform.localScale;
            var originalRotation = transform.localRotation;
            // The reset exists only for the world-to-local conversion below; scale and rotation
            // are put back, position is not.
            transform.Reset();
            
            // Assigning to Vector2 drops z, so the tweens receive z = 0; e.g. a local point (12,
            // -40, 5) becomes Source (12, -40, 0).
            Vector2 startPosition = transform.InverseTransformPoint(config.startWorldPosition);
            Vector2 targetPosition = transform.InverseTransformPoint(config.targetWorldPosition);
            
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
            
            // The Image and UI3DImage branches are independent, so both are fed when both are
            // assigned.
            if (_image != null && !string.IsNullOrEmpty(config.imageUrl))
            {
                _image.AsyncLoadSprite(config.imageUrl);
            }

            if (_ui3DImage != null)
            {
                // Setup runs when either the URL or the prefab name is present and receives both
                // as they are, one possibly empty.
                if (!string.IsNullOrEmpty(config.imageUrl) || !string.IsNullOrEmpty(config.imagePrefabName))
                {
                    _ui3DImage.Setup(config.imagePrefabName, config.imageUrl);
                }
            }
            
            {
                // An empty text leaves the label's current text unchanged.
                if (!string.IsNullOrEmpty(config.text) && _label != null)
                {
                    _label.text = config.text;
                }
            }

            // Manually set the size if we have one
            if (config.startSize != null)
            {
                // The start size goes to the RectTransform's sizeDelta rather than localScale,
                // with z dropped; the Image takes precedence when both image components exist.
                if (_image != null)
                {
                    _image.rectTransform.sizeDelta = config.startSize.Value;
                }
                else if (_ui3DImage != null)
                {
                    _ui3DImage.GetComponent<RectTransform>().sizeDelta = config.startSize.Value;
                }
            }
            
            _index = viewConfig.Index;
            // A lone object waits the configured delay; in a batch each waits delay times index,
            // e.g. delay 0.25 with count 3 gives 0, 0.25 and 0.5 seconds.
            _delay = config.count <= 1 ? config.delay : config.delay * _index;

            // Keeps the whole group invisible until PlayAfterDelay sets alpha back to 1.
            _canvasGroup.alpha = 0;
            
            _tweenController.ResetController();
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
            // Reached through the helper subscription from Awake; the coroutine stops if this
            // object is deactivated or destroyed.
            StartCoroutine(PlayAfterDelay(_delay));
        }
        
        // Apply delay then play.
        private IEnumerator PlayAfterDelay(float delay)
        {
            // A zero or negative delay plays in the same frame as show begin.
            if (delay > 0)
            {
                yield return new WaitForSeconds(delay);
            }
            
            // A fixed 1 rather than a cached value, so any other alpha the prefab had is not kept.
            _canvasGroup.alpha = 1;
            _tweenController.PlayOneShot(() => { OnAnimationComplete(); });

            if (_delegate != null)
            {
                _delegate.OnPlayBegan(this);
            }
        }

        // Called when animation is finished playing, hide the view and notify the original delegate.
        private void OnAnimationComplete()
        {
            // The delegate gets the index before the view hides, so the controller can fire
            // progress and completion callbacks.
            if (_delegate != null)
            {
                _delegate.OnAnimationComplete(_index);
            }
            
            _reusableView.Hide();
        }

        /// <summary>
        /// Only hides through the reusable view; no animating flag exists here to clear.
        /// </summary>
        public void Hide()
        {
            _reusableView.Hide();
        }

        /// <summary>
        /// Awake supplies defaults for the controller, canvas group, translation tween, reusable
        /// view, helper and, if no UI3DImage, the Image; the label and scaling tweens may stay
        /// null.
        /// </summary>
        [SerializeField, Optional] private Image       _image;
        [SerializeField, Optional] private UI3DImage _ui3DImage;
        [SerializeField, Optional] private FontController _label;
        [SerializeField, Optional] private TweenBase _translationTweenStart;
        [SerializeField, Optional] private TweenBase _translationTweenTarget;
        [SerializeField, Optional] private TweenBase _scalingTweenStart;
        [SerializeField, Optional] private TweenBase _scalingTweenTarget;
        [SerializeField, Optional] private CanvasGroup  _canvasGroup;
        [SerializeField, Optional] private ReusableView _reusableView;
        [SerializeField, Optional] private ViewShowHideHelper _viewShowHideHelper;
        [SerializeField, Optional] protected TweenControllerBase _tweenController;
        
        private IFlyingObjectViewDelegate _delegate;
        private float _delay;
        private int _index;


        //cache initial tween value
        private float _originalDuration;
        private Vector3? _originalStartSize;
        private Vector3? _originalTargetSize;
        private Vector3? _originalStartPosition;
        private Vector3? _originalTargetPosition;
    }
}
