using UnityEngine;

namespace Belsavel.CameraTools
{
    /// <summary>
    /// Free motion used while focusing on an item: tells the tilt the camera takes at a height and
    /// where the camera must stand to keep looking at the same ground point under a new rotation.
    /// </summary>
    [RequireComponent(typeof(Camera))]
    public class CameraStateFreeMotionFocusZoom : CameraStateFreeMotion
    {
        public override CameraState GetStateID()
        {
            return CameraState.FocusZoom;
        }

        public float CalculateRotationAtPosition(Vector3 position)
        {
            float minHeight = boundaryChecker.cameraMinHeight, maxHeight = boundaryChecker.cameraMaxHeight;
            float height = position.y - (transform.position.y - boundaryChecker.CameraHeight);
            float t = maxHeight > minHeight ? angleTranslationCurve.Evaluate((height - minHeight) / (maxHeight - minHeight)) : 0f;
            return angleZoomMin + (angleZoomMax - angleZoomMin) * t;
        }

        public Vector3 GetUpdatedLookatPosition(Vector3 position, Vector3 rotation)
        {
            float groundY = transform.position.y - boundaryChecker.CameraHeight;
            Vector3 forward = transform.forward;
            if (Mathf.Abs(forward.y) < 1e-4f)
            {
                return position;
            }
            float distance = (groundY - position.y) / forward.y;
            Vector3 lookAt = position + forward * distance;
            return lookAt - Quaternion.Euler(rotation) * Vector3.forward * distance;
        }
    }
}
