/*
 * Averages the x and y components of an array of 3D points into a 2D centroid.
 */
using UnityEngine;

namespace Belsavel.Core
{
    public class Vector2Utils
    {
        public static Vector2 Average(Vector3[] verts)
        {
            // Null or empty input returns zero instead of dividing by a zero count.
            if (verts == null || verts.Length == 0)
            {
                return Vector2.zero;
            }
            float x = 0;
            float y = 0;
            int count = verts.Length;
            
            for(int i = 0; i < count; i ++)
            {
                Vector2 v = verts[i];
                x += v.x;
                y += v.y;
            }

            return new Vector2(x / count, y / count);
        }
    }
}
