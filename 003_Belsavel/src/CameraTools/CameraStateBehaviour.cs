/*
 * Base class for camera states: each subclass reports its CameraState id and implements the enter,
 * exit and fixed-update hooks. The movement, touch, zoom and end-of-movement hooks are empty
 * virtuals, so a state ignores any input it does not override. StateID simply forwards to
 * GetStateID.
 */
using UnityEngine;

namespace Belsavel.CameraTools
{
    public abstract class CameraStateBehaviour : MonoBehaviour
    {
        public enum CameraState
        {
            PlaneLocomotion,
            AnimateToPosition,
            CenterPosition,
            DragScroll,
            FocusZoom,
            PlayAnimation
        }

        public CameraState StateID
        {
            get
            {
                return GetStateID();
            }
        }

        public abstract CameraState GetStateID();
        public abstract void OnEnterState();
        public abstract void OnExitState();
        public abstract void OnFixedUpdateState();

        public virtual void MoveCameraTarget(Vector3 deltaMovementVector)
        {
        }

        public virtual void UpdateTouchPosition(Vector2 touchPosition)
        {
        }

        public virtual void ZoomCameraTarget(float deltaMagnitudeDiff, Vector2 zoomCenter)
        {
        }

        public virtual void HandleEndMovment()
        {
        }
    }
}
