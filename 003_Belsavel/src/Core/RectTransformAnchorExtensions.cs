/*
 * Provides an extension that sets a RectTransform's anchors and pivot to one point of its parent,
 * chosen by AnchorPoint.
 */
using UnityEngine;

namespace Belsavel.Core
{
    public static class RectTransformAnchorExtensions
    {
        /// <summary>
        /// Anchors the rect (both anchors and its pivot) at a point of its parent; with
        /// keepPosition the rect stays where it is on screen.
        /// </summary>
        public static void SetAnchor(this RectTransform rectTransform, Anchor anchor, bool keepPosition)
        {
            // The world position is saved before the pivot and anchors change, because those
            // changes move the rect on screen. Restoring the position afterwards recomputes
            // anchoredPosition.
            Vector3 position = rectTransform.position;
            Vector2 point = AnchorPoint(anchor);
            rectTransform.anchorMin = point;
            rectTransform.anchorMax = point;
            rectTransform.pivot = point;
            if (keepPosition)
            {
                rectTransform.position = position;
            }
        }

        private static Vector2 AnchorPoint(Anchor anchor)
        {
            switch (anchor)
            {
                // Points are in normalized parent space: x runs from 0 at the left to 1 at the
                // right, and y from 0 at the bottom to 1 at the top.
                case Anchor.TopLeft: return new Vector2(0f, 1f);
                case Anchor.TopCenter: return new Vector2(0.5f, 1f);
                case Anchor.TopRight: return new Vector2(1f, 1f);
                case Anchor.LeftCenter: return new Vector2(0f, 0.5f);
                case Anchor.RightCenter: return new Vector2(1f, 0.5f);
                case Anchor.BottomLeft: return new Vector2(0f, 0f);
                case Anchor.BottomCenter: return new Vector2(0.5f, 0f);
                case Anchor.BottomRight: return new Vector2(1f, 0f);
                // Any other value maps to the middle of the parent, (0.5, 0.5).
                default: return new Vector2(0.5f, 0.5f);
            }
        }
    }
}
