using UnityEngine;

namespace Belsavel.CameraTools
{
    /// <summary>
    /// Keeps the camera over the playable ground: the ground point the camera looks at must lie in
    /// groundBounds (x/z), and the camera height between cameraMinHeight and cameraMaxHeight.
    /// </summary>
    [RequireComponent(typeof(Camera))]
    public class CameraBoundaryChecker : MonoBehaviour
    {
        public float cameraMinHeight = 5f;
        public float cameraMaxHeight = 30f;
        public float groundHeight = 0f;
        public Rect groundBounds = new Rect(-50f, -50f, 100f, 100f);

        private Camera _camera;

        private Camera AttachedCamera
        {
            get { return _camera != null ? _camera : (_camera = GetComponent<Camera>()); }
        }

        public float CameraHeight
        {
            get { return transform.position.y - groundHeight; }
        }

        public Vector3 GroundPositionFromScreenPoint(Vector2 screenPoint)
        {
            return GroundPosition(AttachedCamera.ScreenPointToRay(screenPoint));
        }

        /// <summary>Tells whether the camera at position is out of bounds; corrected is the nearest allowed position.</summary>
        public bool IsOutOfBounds(Vector3 position, out Vector3 corrected)
        {
            corrected = position;
            float minY = groundHeight + cameraMinHeight, maxY = groundHeight + cameraMaxHeight;
            corrected.y = Mathf.Clamp(position.y, minY, maxY);

            Vector3 lookAt = GroundPosition(new Ray(corrected, transform.forward));
            float x = Mathf.Clamp(lookAt.x, groundBounds.xMin, groundBounds.xMax);
            float z = Mathf.Clamp(lookAt.z, groundBounds.yMin, groundBounds.yMax);
            corrected.x += x - lookAt.x;
            corrected.z += z - lookAt.z;

            return (corrected - position).sqrMagnitude > 1e-8f;
        }

        private Vector3 GroundPosition(Ray ray)
        {
            Plane ground = new Plane(Vector3.up, new Vector3(0f, groundHeight, 0f));
            float enter;
            if (ground.Raycast(ray, out enter))
            {
                return ray.GetPoint(enter);
            }
            return new Vector3(ray.origin.x, groundHeight, ray.origin.z);
        }
    }
}
