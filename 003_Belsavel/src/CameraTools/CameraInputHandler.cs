using UnityEngine;

namespace Belsavel.CameraTools
{
    /// <summary>
    /// Finds where a camera ray meets the ground the camera moves over.
    /// </summary>
    public class CameraInputHandler : MonoBehaviour
    {
        public float groundHeight = 0f;

        public bool Raycast(Ray ray, out Vector3 hitPoint)
        {
            Plane ground = new Plane(Vector3.up, new Vector3(0f, groundHeight, 0f));
            float enter;
            if (ground.Raycast(ray, out enter))
            {
                hitPoint = ray.GetPoint(enter);
                return true;
            }
            hitPoint = ray.origin;
            return false;
        }
    }
}
