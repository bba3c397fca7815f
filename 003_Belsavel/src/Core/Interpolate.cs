using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
    public static class Interpolate
    {
        /// <summary>
        /// Points along a Catmull-Rom spline through every node: the first node, then slices points
        /// per segment, the last of each being the segment's end node. With loop the curve also runs
        /// from the last node back to the first. End segments repeat their end node as the outer
        /// control point.
        /// </summary>
        public static IEnumerable<Vector3> NewCatmullRom(Vector3[] nodes, int slices, bool loop)
        {
            if (nodes == null || nodes.Length == 0)
            {
                yield break;
            }
            int count = nodes.Length;
            yield return nodes[0];
            if (count == 1 || slices <= 0)
            {
                yield break;
            }
            int segments = loop ? count : count - 1;
            for (int i = 0; i < segments; i++)
            {
                Vector3 p0 = Node(nodes, i - 1, loop);
                Vector3 p1 = Node(nodes, i, loop);
                Vector3 p2 = Node(nodes, i + 1, loop);
                Vector3 p3 = Node(nodes, i + 2, loop);
                for (int s = 1; s <= slices; s++)
                {
                    float t = (float)s / slices;
                    yield return CatmullRom(p0, p1, p2, p3, t);
                }
            }
        }

        static Vector3 Node(Vector3[] nodes, int index, bool loop)
        {
            int count = nodes.Length;
            if (loop)
            {
                return nodes[((index % count) + count) % count];
            }
            return nodes[Mathf.Clamp(index, 0, count - 1)];
        }

        static Vector3 CatmullRom(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
        {
            float t2 = t * t;
            float t3 = t2 * t;
            return 0.5f * ((2f * p1) + (p2 - p0) * t + (2f * p0 - 5f * p1 + 4f * p2 - p3) * t2 + (3f * p1 - p0 - 3f * p2 + p3) * t3);
        }
    }
}
