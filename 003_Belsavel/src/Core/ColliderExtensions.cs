using UnityEngine;

namespace Belsavel.Core
{
    public static class ColliderExtensions
    {
        /// <summary>
        /// The point of the collider's box (turned with the collider) nearest to point in x and z;
        /// y stays the point's own.
        /// </summary>
        public static Vector3 ClosestPointOnObjectOrientedBoundsWithFixedY(this Collider collider, Vector3 point)
        {
            BoxCollider box = collider as BoxCollider;
            Vector3 result;
            if (box != null)
            {
                Vector3 local = box.transform.InverseTransformPoint(point);
                Vector3 half = box.size * 0.5f;
                local.x = Mathf.Clamp(local.x, box.center.x - half.x, box.center.x + half.x);
                local.z = Mathf.Clamp(local.z, box.center.z - half.z, box.center.z + half.z);
                result = box.transform.TransformPoint(local);
            }
            else
            {
                Bounds bounds = collider.bounds;
                result = new Vector3(Mathf.Clamp(point.x, bounds.min.x, bounds.max.x), point.y, Mathf.Clamp(point.z, bounds.min.z, bounds.max.z));
            }
            result.y = point.y;
            return result;
        }
    }
}
