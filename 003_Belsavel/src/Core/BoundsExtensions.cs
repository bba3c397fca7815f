/*
 * Geometry helpers for Unity Bounds: they list the eight box corners, optionally move them through
 * a Transform into world space, and reduce them either to a screen-space Rect via a camera or to a
 * flat, axis-aligned world box in the XY plane. GetWorld2DExtents picks the topmost, rightmost,
 * bottommost and leftmost corner, and Get2DAxisAlignedWorldBounds builds its box from those four.
 * The extents search reuses one static eight-element buffer shared by every call, while
 * GetScreenRect allocates its own array.
 */
using System.Collections.Generic;
using Belsavel.S8Linq;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Core {

    public static class BoundsExtensions
    {
        /// <summary>
        /// Scratch buffer for GetWorld2DExtents; its contents are overwritten on each call and only
        /// copied values are returned.
        /// </summary>
        static Vector3[] _worldCorners = new Vector3[8];

        /// Computes a rectangle in screen coordinates from a Bounds in world coordinates.
        public static Rect GetScreenRect(this Bounds bounds, Camera camera = null)
        {
            if (camera == null)
            {
                camera = Camera.main;
            }

            Vector3[] worldCorners = new Vector3[8];
            bounds.GetWorldCorners(ref worldCorners);
            
            // Each corner is projected to screen pixels; the Vector3 to Vector2 conversion drops
            // the depth value.
            List<Vector2> screenPoints = worldCorners.Select<Vector3, Vector2>(point => camera.WorldToScreenPoint(point));
            // Min and max start at the opposite float extremes so the first point always replaces
            // them; e.g. points spanning x 100 to 300 and y 50 to 150 give Rect(100, 50, 200,
            // 100).
            Vector2 screenMin = new Vector2(float.MaxValue, float.MaxValue);
            Vector2 screenMax = new Vector2(float.MinValue, float.MinValue);
            for (int i = 0; i < screenPoints.Count; ++i)
            {
                screenMin = Vector2.Min(screenMin, screenPoints[i]);
                screenMax = Vector2.Max(screenMax, screenPoints[i]);
            }

            return new Rect(screenMin.x, screenMin.y, screenMax.x - screenMin.x, screenMax.y - screenMin.y);
        }

        /// Get eight world coordinates of the Bounds with local bounds and transform.
        public static void GetWorldCorners(this Bounds localBounds, Transform t, ref Vector3[] worldCorners)
        {
            // Corners are filled in the bounds' own space first and then each is transformed in
            // place, so the array needs at least eight elements.
            localBounds.GetWorldCorners(ref worldCorners);

            for (int i = 0; i < worldCorners.Length; ++i)
            {
                worldCorners[i] = t.TransformPoint(worldCorners[i]);
            }
        }

		/// <summary>
		/// Gets the world corners.
		/// </summary>
		/// <param name="bounds">Bounds.</param>
		/// <param name="worldCorners">World corners.</param>
		public static void GetWorldCorners(this Bounds bounds, ref Vector3[] worldCorners)
		{
			// Indices 0 to 3 are the top face (+y) and 4 to 7 the bottom face, each in the order
			// (-x,+z), (-x,-z), (+x,-z), (+x,+z).
			Vector3 extents = bounds.extents;
			worldCorners[0] = bounds.center + new Vector3(-extents.x, extents.y, extents.z);
			worldCorners[1] = bounds.center + new Vector3(-extents.x, extents.y, -extents.z);
			worldCorners[2] = bounds.center + new Vector3(extents.x, extents.y, -extents.z);
			worldCorners[3] = bounds.center + new Vector3(extents.x, extents.y, extents.z);
			worldCorners[4] = bounds.center + new Vector3(-extents.x, -extents.y, extents.z);
			worldCorners[5] = bounds.center + new Vector3(-extents.x, -extents.y, -extents.z);
			worldCorners[6] = bounds.center + new Vector3(extents.x, -extents.y, -extents.z);
			worldCorners[7] = bounds.center + new Vector3(extents.x, -extents.y, extents.z);
		}
		
        public static Vector2[] GetWorld2DExtents(this Bounds localBounds, Transform t)
        {
            localBounds.GetWorldCorners(t, ref _worldCorners);

            // Result order is 0 top, 1 right, 2 bottom, 3 left; the strict comparisons keep the
            // lowest corner index on ties, and storing into Vector2 drops z.
            Vector2[] worldExtents = new Vector2[4];

            // Find Top World
            int topIndex = 0;
            float topValue = float.NegativeInfinity;
            
            for (int i = 0; i < _worldCorners.Length; ++i)
            {
                if (_worldCorners[i].y > topValue)
                {
                    topValue = _worldCorners[i].y;
                    topIndex = i;
                }
            }

            worldExtents[0] = _worldCorners[topIndex];

            // Find Right World
            int rightIndex = 0;
            float rightValue = float.NegativeInfinity;
            
            for (int i = 0; i < _worldCorners.Length; ++i)
            {
                if (_worldCorners[i].x > rightValue)
                {
                    rightValue = _worldCorners[i].x;
                    rightIndex = i;
                }
            }

            worldExtents[1] = _worldCorners[rightIndex];

            // Find Bottom World
            int bottomIndex = 0;
            float bottomValue = float.PositiveInfinity;
            
            for (int i = 0; i < _worldCorners.Length; ++i)
            {
                if (_worldCorners[i].y < bottomValue)
                {
                    bottomValue = _worldCorners[i].y;
                    bottomIndex = i;
                }
            }

            worldExtents[2] = _worldCorners[bottomIndex];

            // Find Left World
            int leftIndex = 0;
            float leftValue = float.PositiveInfinity;
            
            for (int i = 0; i < _worldCorners.Length; ++i)
            {
                if (_worldCorners[i].x < leftValue)
                {
                    leftValue = _worldCorners[i].x;
                    leftIndex = i;
                }
            }

            worldExtents[3] = _worldCorners[leftIndex];

            return worldExtents;
        }

        public static Bounds Get2DAxisAlignedWorldBounds(this Bounds localBounds, Transform t)
        {
            Vector2[] worldExtents = localBounds.GetWorld2DExtents(t);

            // Width spans leftmost to rightmost x and height bottommost to topmost y; e.g. left x
            // -1, right x 3, bottom y 2, top y 4 give size 4 by 2 and center (1, 3, 0), with zero
            // depth.
            Size size = new Size(worldExtents[1].x - worldExtents[3].x, worldExtents[0].y - worldExtents[2].y);

            Vector3 center = new Vector2(worldExtents[3].x + (size.width / 2f),
                                         worldExtents[2].y + (size.height / 2f));

            return new Bounds(center, new Vector3(size.width, size.height, 0f));
        }
    }
}
