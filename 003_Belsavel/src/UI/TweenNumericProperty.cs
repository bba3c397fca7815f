/*
 * Drives one public instance property of a chosen component, found by name through reflection.
 * Each UpdateTween call maps the clip time through a timing curve, blends Source toward Target
 * with that weight, and writes the result into the property. The PropertyInfo lookup is cached,
 * and it is dropped whenever the component or the name is absent.
 */
namespace Belsavel.UI
{
    using System.Reflection;
    using UnityEngine;
    using Belsavel.Core;

    /// <summary>
    /// Tweens a component's numeric property.
    /// </summary>
    public class TweenNumericProperty : TweenBase, ITargetable<float>
    {
        /// <summary>
        /// Gets or sets the source.
        /// </summary>
        /// <value>The source.</value>
        public float Source
        {
            get
            {
                return this._source;
            }

            set
            {
                this._source = value;
            }
        }

        /// <summary>
        /// Gets or sets the target.
        /// </summary>
        /// <value>The target.</value>
        public float Target
        {
            get
            {
                return this._target;
            }

            set
            {
                this._target = value;
            }
        }

        [SerializeField]
        private float _source;

        [SerializeField]
        private UnityEngine.Component _targetComponent;

        /// <summary>
        /// Must name a public instance property on the component's runtime type whose setter
        /// accepts a float. It is hidden from the default inspector.
        /// </summary>
        [SerializeField]
        [HideInInspector]
        private string _propertyName;

        /// <summary>
        /// Filled lazily by the PropertyInfo getter. It is not serialized, so the lookup runs again
        /// after each load.
        /// </summary>
        private PropertyInfo _propertyInfo;

        /// <summary>The timing curve.</summary>
        [SerializeField]
        private AnimationCurve _timingCurve = AnimationCurve.Linear(0.1f, 0.1f, 1f, 1f);

        [SerializeField]
        private float _target = 1f;

        /// <summary>
        /// Gets the property info.
        /// </summary>
        /// <value>The property info.</value>
        private PropertyInfo PropertyInfo
        {
            get
            {
                if (this._targetComponent != null && !string.IsNullOrEmpty(this._propertyName))
                {
                    if (this._propertyInfo == null)
                    {
                        // The lookup uses the component's actual runtime type. GetProperty returns
                        // null when nothing matches, and UpdateTween then does nothing.
                        this._propertyInfo = this._targetComponent.GetType().GetProperty(this._propertyName, BindingFlags.Public | BindingFlags.Instance);
                    }
                }
                else
                {
                    // Clearing here stops a stale lookup from being used after the component or
                    // the name is removed.
                    this._propertyInfo = null;
                }

                return this._propertyInfo;
            }
        }

        /// <summary>
        /// Updates the tween.
        /// </summary>
        /// <param name="clipTime">Clip time.</param>
        public override void UpdateTween(float clipTime)
        {
            // Nothing is written when the property can't be resolved, so a missing component or an
            // unknown name fails silently.
            if (this.PropertyInfo != null)
            {
                var timeVal = this._timingCurve.Evaluate(clipTime);

                var val = LerpUnclamped(this.Source, this.Target, timeVal);

                // The float is boxed and passed to the setter, so a property of another type makes
                // SetValue throw.
                this.PropertyInfo.SetValue(this._targetComponent, val, null);
            }
        }
    }
}
