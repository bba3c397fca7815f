/*
 * Drives a normalized clip time between 0 and 1 and passes it to subclass-defined children through
 * UpdateChildren. Each Update recomputes the speed from DurationInSeconds and moves the clip time
 * according to the style: it wraps, bounces, or stops at an end. It then updates the children
 * while the component is enabled. Outside play mode, children are also refreshed on each Update,
 * so edits show in the editor. One-shot plays store callbacks that run at most once, on completion
 * or on reset, and are then cleared.
 */
namespace Belsavel.UI
{
    using UnityEngine;
    using UnityEngine.Serialization;

    using System;

    using Core;

    /// <summary>
    /// Base class for all tween controllers
    /// </summary>
    [ExecuteInEditMode]
    public abstract class TweenControllerBase : MonoBehaviour
    {
        /// <summary>
        /// Style of the tween.
        /// </summary>
        public enum TweenStyle
        {
            Loop,
            PingPong,
            /// <summary>
            /// Once runs up to 1 and then stops and signals completion; OnceReverse runs down from
            /// the current time to 0 and does the same.
            /// </summary>
            Once,
            OnceReverse
        };

        #region Member Variables

        [SerializeField]
        [FormerlySerializedAs("Style")]
        private TweenStyle _style = TweenStyle.Loop;

        /// <summary>
        /// Normalized playback position; Loop and PingPong keep it inside 0..1, and the Once styles
        /// clamp it at their end.
        /// </summary>
        [SerializeField]
        [Range(0.0f, 1.0f)]
        private float _clipTime = 0.0f;

        /// <summary>
        /// Recomputed every Update as 1 / DurationInSeconds, in clip units per second; a 2 second
        /// duration gives 0.5 per second.
        /// </summary>
        private float _speed = 0.0f;

        [SerializeField]
        [FormerlySerializedAs("Play")]
        private bool _play = false;

        /// <summary>
        /// When set, enabling starts playback, disabling stops it, and every Stop rewinds the clip
        /// time to 0.
        /// </summary>
        [SerializeField]
        private bool _resetAndPlayOnEnable = false;

        /// <summary>
        /// PingPong direction: true while moving back toward 0. It is never reset when the style
        /// changes.
        /// </summary>
        private bool _flip = false;
        /// <summary>
        /// Single-use callbacks installed by the one-shot plays and cleared after they fire or on
        /// reset.
        /// </summary>
        private Action OnComplete;
        private Action OnReset;

        public S8Event OnCompleteEvent = new S8Event();
        public S8Event OnResetEvent = new S8Event();
        #endregion

        #region Properties

        public virtual TweenStyle Style
        {
            get
            {
                return this._style;
            }
            set
            {
                this._style = value;
            }
        }

        public virtual float ClipTime
        {
            get
            {
                return this._clipTime;
            }
            set
            {
                value = Mathf.Clamp(value, 0.0f, 1.0f);
                this._clipTime = value;

                // Writing ClipTime pushes the new time to children at once, which lets a parent
                // controller drive this one directly.
                if (this.CanUpdateChildren)
                {
                    this.UpdateChildren();
                }
            }
        }

        public virtual bool CanUpdateChildren
        {
            get
            {
                return this.enabled;
            }
        }

        public virtual bool IsPlaying
        {
            get
            {
                return this._play;
            }
        }
        #endregion

        #region Children stuff
        public abstract void RegisterChild(object child);
        public abstract void UnregisterChild(object child);
        public abstract float DurationInSeconds { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Fires the reset event and any pending reset callback, then clears both callbacks so an
        /// earlier one-shot cannot complete later. Rewinding goes through the ClipTime property, so
        /// children also show time 0.
        /// </summary>
        public virtual void ResetController()
        {
            this.OnResetEvent.Invoke();
            if (OnReset != null)
            {
                OnReset();
            }
            this.OnReset = null;
            this.OnComplete = null;
            this.Stop();
            this.ClipTime = 0.0f;
        }

        public virtual void Stop()
        {
            this._play = false;

            // Without the reset-on-enable option the clip time is kept, so a later Play resumes
            // from where it stopped. The field is written directly, so children are not updated
            // here.
            if (this._resetAndPlayOnEnable)
            {
                this._clipTime = 0.0f;
            }
        }

        public virtual void Play()
        {
            this._play = true;
        }

        public virtual void Play(TweenStyle style)
        {
            this.Style = style;
            this.Play();
        }

        public virtual void PlayOneShot(Action onCompleteCallback = null, Action onResetCallback = null)
        {
            // Must come before the new callbacks are stored; ResetController clears callbacks and
            // fires the previous reset callback.
            this.ResetController();

            OnComplete = onCompleteCallback;
            OnReset = onResetCallback;
            this.Style = TweenStyle.Once;
            this.Play();
        }

        /// <summary>
        /// Unlike PlayOneShot, this does not reset, so callbacks left by an earlier one-shot are
        /// replaced without firing.
        /// </summary>
        public virtual void PlayOneShotReverse(Action onCompleteCallback = null, Action onResetCallback = null)
        {
            this.ClipTime = 1.0f;
            OnComplete = onCompleteCallback;
            OnReset = onResetCallback;
            this.Style = TweenStyle.OnceReverse;
            this.Play();
        }

        #endregion

        #region Unity Callbacks

        private void OnEnable()
        {
            if (this._resetAndPlayOnEnable)
            {
                this.Play();
            }
        }
        
        private void OnDisable()
        {
            if (this._resetAndPlayOnEnable)
            {
                this.Stop();
            }
        }

        protected void Update()
        {
            // Becomes true only in the frame where a Once or OnceReverse run reaches its end.
            var isPlayingBefore = false;

            // Update tween
            this._speed = 1.0f / this.DurationInSeconds;

            if (this.IsPlaying)
            {
                if (this.Style == TweenStyle.Loop)
                {
                    this._clipTime += Time.deltaTime * this._speed;
                    // Wraps around: for example 0.9 + 0.25 gives 1.15, which Repeat turns into
                    // 0.15.
                    this._clipTime = Mathf.Repeat(this._clipTime, 1.0f);
                }
                else if (this.Style == TweenStyle.PingPong)
                {
                    var speed = this._flip ? -Time.deltaTime : Time.deltaTime;
                    this._clipTime += speed * this._speed;

                    // An overshoot is clamped to the end it passed and the direction flips; for
                    // example 0.95 + 0.1 gives 1.05, so the time is set to 1 and the direction
                    // starts moving back.
                    if (this._flip && this._clipTime < 0.0f)
                    {
                        this._flip = !this._flip;
                        this._clipTime = 0.0f;
                    }
                    else if (this._clipTime > 1.0f)
                    {
                        this._flip = !this._flip;
                        this._clipTime = 1.0f;
                    }
                }
                else if (this.Style == TweenStyle.Once)
                {
                    this._clipTime += Time.deltaTime * this._speed;

                    if (this._clipTime > 1.0f)
                    {
                        this._clipTime = 1.0f;
                        // If reset-on-enable is set, Stop rewinds the time to 0 here, so children
                        // are updated with 0 rather than 1.
                        this.Stop();
                        isPlayingBefore = true;
                    }
                }
                else if (this.Style == TweenStyle.OnceReverse)
                {
                    this._clipTime -= Time.deltaTime * this._speed;

                    if (this._clipTime < 0.0f)
                    {
                        this._clipTime = 0.0f;
                        this.Stop();
                        isPlayingBefore = true;
                    }
                }

                // Children are updated before the completion callbacks run, so those callbacks see
                // the final state.
                if (this.CanUpdateChildren)
                {
                    this.UpdateChildren();
                }

                if (isPlayingBefore)
                {
                    this.OnCompleteEvent.Invoke();
                    if (OnComplete != null)
                    {
                        OnComplete();
                    }
                    // Clearing both callbacks makes a completion fire once and stops a later reset
                    // from calling the stale reset callback.
                    this.OnComplete = null;
                    this.OnReset = null;
                }
            }

            // In the editor, children follow the clip time even while stopped, so changing it in
            // the inspector previews the result.
            if (!Application.isPlaying)
            {
                if (this.CanUpdateChildren)
                {
                    this.UpdateChildren();
                }
            }
        }

        /// <summary>
        /// Subclasses map the current ClipTime onto whatever they animate.
        /// </summary>
        protected abstract void UpdateChildren();
        #endregion
    }
}
