using UnityEngine;

namespace Belsavel.Core
{
    [RequireComponent(typeof(Camera))]
    public class CameraFrustum : MonoBehaviour
    {
        private Camera _camera;
        private Plane[] _frustumPlanes;

        void Awake()
        {
            _camera = gameObject.GetRequiredComponent<Camera>();
            _frustumPlanes = GeometryUtility.CalculateFrustumPlanes (_camera);
        }

        void OnPreCull()
        {
            // Planes are refreshed each cull, so IsInsideFrustum reflects the last rendered frame,
            // or the camera's state at Awake before the first cull.
            _frustumPlanes = GeometryUtility.CalculateFrustumPlanes (_camera);
        }

        public bool IsInsideFrustum(Bounds bounds)
        {
            return GeometryUtility.TestPlanesAABB (_frustumPlanes, bounds);
        }
    }
}
