using UnityEngine;

namespace Belsavel.Core
{
    public static class RectTransformExtensions
    {
        // The world-space rectangle spanned by the transform's corners (x and y only).
        public static Rect GetWorldRect(this RectTransform rectTransform)
        {
            var corners = new Vector3[4];
            rectTransform.GetWorldCorners(corners);
            return Span(corners[0], corners[2]);
        }

        // The screen rectangle the transform covers, seen through camera (null for an overlay canvas).
        public static Rect GetScreenRect(this RectTransform rectTransform, Camera camera)
        {
            var corners = new Vector3[4];
            rectTransform.GetWorldCorners(corners);
            return Span(RectTransformUtility.WorldToScreenPoint(camera, corners[0]), RectTransformUtility.WorldToScreenPoint(camera, corners[2]));
        }

        public static Vector2 GetScreenCenter(this RectTransform rectTransform, Camera camera)
        {
            return rectTransform.GetScreenRect(camera).center;
        }

        // The screen rectangle the canvas covers.
        public static Rect GetScreenRect(this Canvas canvas)
        {
            var rectTransform = canvas.transform as RectTransform;
            return rectTransform != null ? rectTransform.GetScreenRect(canvas.worldCamera) : new Rect(0f, 0f, Screen.width, Screen.height);
        }

        private static Rect Span(Vector2 a, Vector2 b)
        {
            float xMin = Mathf.Min(a.x, b.x), yMin = Mathf.Min(a.y, b.y);
            return new Rect(xMin, yMin, Mathf.Max(a.x, b.x) - xMin, Mathf.Max(a.y, b.y) - yMin);
        }
    }
}
