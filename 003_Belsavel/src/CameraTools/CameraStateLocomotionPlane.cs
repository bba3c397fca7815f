/*
 * Pans and zooms the camera by easing it toward a target position each physics step. Trigger
 * callbacks track whether it has left a bounding collider. Input shifts the target and sets
 * _cameraExternallyMoved. While dragging out of bounds, the camera follows a target pulled back
 * toward the exited collider's bounds. After release the target is clamped to those bounds and the
 * camera rebounds at edgeReboundSpeed.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.CameraTools
{
    [RequireComponent(typeof(Camera))]
    public class CameraStateLocomotionPlane : CameraStateBehaviour
    {
        [HideInInspector] Camera attachedCamera;

        [Range(0.001f, 1.0f)]
        public float panFollowMultiplier = 1.0f;

        [Range(0.001f, 1.0f)]
        public float zoomMulitplier = 1.0f;

        [Range(0.001f, 1.0f)]
        public float edgeSlowdownModifier = 0.9f;

        [Range(0.001f, 1.0f)]
        public float edgeReboundSpeed = 0.9f;

        Vector3 _cameraTargetPosition;
        Collider _exitedCollider;
        bool _cameraExternallyMoved;

        /// <summary>
        /// Out of bounds means the last trigger event was an exit; entering any trigger clears it.
        /// </summary>
        bool CameraOutOfBounds { get { return _exitedCollider != null; } }

        // MonoBehaviour's API

        void Start()
        {
            attachedCamera = gameObject.GetComponent<Camera>();
            _cameraTargetPosition = attachedCamera.transform.position;
        }

        // CameraStateBehaviour's API

        public override CameraState GetStateID()
        {
            return CameraState.PlaneLocomotion;
        }

        public override void OnEnterState()
        {
        }

        public override void OnExitState()
        {
        }

        public override void OnFixedUpdateState()
        {
            if (CameraOutOfBounds)
            {
                if (_cameraExternallyMoved)
                {
                    // The overflow is the vector from the clamped point to the target, so it is
                    // zero while the target lies within the collider's bounds.
                    var clampedPosition = _exitedCollider.ClosestPointOnObjectOrientedBoundsWithFixedY(_cameraTargetPosition);
                    var overflowDistance = _cameraTargetPosition - clampedPosition;

                    var slowdownFactor = 1.0f - 1.0f / (Mathf.Pow(edgeSlowdownModifier, -overflowDistance.magnitude));
                    slowdownFactor = Mathf.Max(0.999f, slowdownFactor);
                    // The followed target sits just past the boundary: with factor 0.999 and 2
                    // units of overflow, it lies 0.002 units outside.
                    var delayedCameraTarget = _cameraTargetPosition - overflowDistance * slowdownFactor;
                    var displacementVector = delayedCameraTarget - transform.position;
                    transform.position += displacementVector * panFollowMultiplier;
                }
                else //edge rebound
                {
                    var displacementVector = _cameraTargetPosition - transform.position;
                    // The target was clamped in HandleEndMovment, so this eases the camera back
                    // inside.
                    transform.position += displacementVector * edgeReboundSpeed;
                }
            }
            else
            {
                var displacementVector = _cameraTargetPosition - transform.position;
                transform.position += displacementVector * panFollowMultiplier;
            }
        }

        public override void MoveCameraTarget(Vector3 deltaMovementVector)
        {
            _cameraTargetPosition += deltaMovementVector;
            _cameraExternallyMoved = true;
        }


        public override void ZoomCameraTarget(float deltaMagnitudeDiff, Vector2 zoomCenter)
        {
            // A positive deltaMagnitudeDiff moves the target against the view direction, scaled by
            // zoomMulitplier.
            _cameraTargetPosition += (-attachedCamera.transform.forward * zoomMulitplier) * deltaMagnitudeDiff;
            _cameraExternallyMoved = true;
        }

        public override void HandleEndMovment()
        {
            if (CameraOutOfBounds)
            {
                // The current position is clamped, not the target, so the rebound starts from
                // where the camera stands.
                _cameraTargetPosition = _exitedCollider.ClosestPointOnObjectOrientedBoundsWithFixedY(transform.position);
            }
            _cameraExternallyMoved = false;
        }

        void OnTriggerEnter(Collider Collider)
        {
            // Entering any trigger counts as being back in bounds.
            _exitedCollider = null;
        }

        void OnTriggerExit(Collider collider) //Makesure you are using 3d colliders
        {
            // The exited collider is kept because its bounds are used both for clamping and for
            // the overflow.
            _exitedCollider = collider;
        }
    }
}
