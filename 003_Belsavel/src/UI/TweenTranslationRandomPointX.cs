/*
 * Slides this object's local x position from a fixed start toward an x value picked once at random
 * between a minimum and a maximum. The weight of that move comes from a curve evaluated at the
 * clip time.
 */
namespace Belsavel.UI
{
    using System;
    using Belsavel.Core;
    using UnityEngine;

    public class TweenTranslationRandomPointX : TweenBase
    {
        public float StartLocalPosition;
        public float TargetLocalPositionMin;
        public float TargetLocalPositionMax;
        
        public AnimationCurve TranslationCurve = AnimationCurve.Linear(0.1f, 0.1f, 1f, 1f);

        public bool IsDisabled;

        private float TargetLocalPositionRandom;

        protected override void Awake()
        {
            base.Awake();
            // Picked only once, in Awake, so changing Min or Max afterwards doesn't move the
            // target. The float Random.Range includes both ends.
            TargetLocalPositionRandom = UnityEngine.Random.Range(TargetLocalPositionMin, TargetLocalPositionMax);
        }

        /// <summary>
        /// Updates the tween.
        /// </summary>
        /// <param name="clipTime">Clip time.</param>
        public override void UpdateTween(float clipTime)
        {
            // When set, the position is left untouched at every clip time.
            if (IsDisabled)
            {
                return;
            }
            var xVal = this.TranslationCurve.Evaluate(clipTime);
            var lerpedPos = this.transform.localPosition;
            // Only x changes, and y and z keep their current values. For example, start 0, random
            // target 4 and curve value 0.25 give 0.75*0 + 0.25*4 = 1.
            lerpedPos.x = (1f - xVal) * StartLocalPosition + xVal * TargetLocalPositionRandom;


            this.transform.localPosition = lerpedPos;
        }
    }
}
