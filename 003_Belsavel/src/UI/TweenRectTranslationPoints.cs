/*
 * Moves its object between two stored positions. UpdateTween maps the clip time through
 * TranslationCurve and interpolates from Source to Target by the result, which may go past either
 * end.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.UI
{
    /// <summary>
    /// Moves a RectTransform's anchored position from Source to Target along a curve.
    /// </summary>
    public class TweenRectTranslationPoints : TweenBase, ITargetable<Vector3>
    {
        public AnimationCurve TranslationCurve = AnimationCurve.Linear(0.0f, 0.0f, 1.0f, 1.0f);

        [SerializeField]
        private Vector3 _source;

        [SerializeField]
        private Vector3 _target;

        public Vector3 Source
        {
            get { return _source; }
            set { _source = value; }
        }

        public Vector3 Target
        {
            get { return _target; }
            set { _target = value; }
        }

        /// <summary>
        /// Another name for Source; TargetLocalPosition likewise shares _target.
        /// </summary>
        public Vector3 StartLocalPosition
        {
            get { return _source; }
            set { _source = value; }
        }

        public Vector3 TargetLocalPosition
        {
            get { return _target; }
            set { _target = value; }
        }

        public override void UpdateTween(float clipTime)
        {
            // Example: Source (0,0,0), Target (100,0,0) and a curve value of 0.5 give (50,0,0); a
            // value of 1.2 gives (120,0,0).
            var position = LerpUnclamped(_source, _target, TranslationCurve.Evaluate(clipTime));
            var rectTransform = transform as RectTransform;
            // Objects without a RectTransform fall back to localPosition.
            if (rectTransform != null)
            {
                rectTransform.anchoredPosition3D = position;
            }
            else
            {
                transform.localPosition = position;
            }
        }
    }
}
