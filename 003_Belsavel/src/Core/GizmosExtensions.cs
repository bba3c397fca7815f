/*
 * Draws a wire box from eight corner points with Unity Gizmos, taking points 0–3 as one face loop
 * and 4–7 as the other.
 */
using UnityEngine;

namespace Belsavel.Core
{
    public static class GizmosExtensions
    {
        public static void DrawWireCube (Vector3[] boundingPoints)
        {
            // Any other count logs an error and draws nothing.
            if (boundingPoints.Length != 8)
            {
                Debug.LogError("GizmosExtensions.DrawWireCube has invalid number of bounding points.");
                return;
            }
            
            //bottom and top of cube
            for (var i = 0; i < boundingPoints.Length; i++)
            {
                // Trace: i=0..2 link to i+1 and i=3 closes to 0; i=4..6 link to i+1 and i=7 closes
                // to 4. Checking 3 first keeps the two faces unjoined.
                if (i == 3)
                {
                    Gizmos.DrawLine(boundingPoints[i], boundingPoints[0]);
                }
                else 
                if (i + 1 < boundingPoints.Length)
                {
                    Gizmos.DrawLine(boundingPoints[i], boundingPoints[i + 1]);
                }
                else
                {
                    Gizmos.DrawLine(boundingPoints[i], boundingPoints[4]);
                }
            }
            
            //sides of cube
            for (var i = 0; i < 4; i++)
            {
                // Joins corner i to i+4, so matching corners of the two faces must be four indices
                // apart.
                Gizmos.DrawLine(boundingPoints[i], boundingPoints[i + 4]);
            }
        }
    }
}
