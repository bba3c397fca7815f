/*
 * Eases the camera each physics step toward a target position that pan and pinch input move, and
 * sets its pitch from its height. MoveCameraTarget and ZoomCameraTarget shift the target and set
 * _cameraExternallyMoved. OnFixedUpdateState moves the camera a fraction of the remaining gap, and
 * uses boundaryChecker's corrected position when out of bounds. HandleEndMovment clears the flag
 * so an out-of-bounds camera rebounds. Start copies the height limits that CameraAngle needs.
 */
using UnityEngine;
using System;

namespace Belsavel.CameraTools
{
    [RequireComponent(typeof(Camera))]
    public class CameraStateFreeMotion : CameraStateBehaviour
    {
        /// <summary>
        /// This is a squared distance, so 0.01 means about 0.1 units.
        /// </summary>
        const float SNAPPING_THRESHOLD = 0.01f;
        [HideInInspector] Camera attachedCamera;

        public CameraBoundaryChecker boundaryChecker;

        [Range(0.001f, 1.0f)]
        public float cameraMoveSpeed = 0.3f;

        [Range(0.001f, 1.0f)]
        public float edgeReboundSpeed = 0.9f;

        [Range(0.001f, 1.0f)]
        public float zoomMulitplier = 1.0f;

        [Range(20.0f, 50.0f)] //used to represent the operational range of the camera
        public float angleZoomMin = 40.0f;

        [Range(30.0f, 90.0f)] //used to represent the operational range of the camera
        public float angleZoomMax = 80.0f;
        public AnimationCurve angleTranslationCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);

        bool _cameraExternallyMoved;
        Vector3 _cameraTargetPosition;
        Vector3 _correctedTargetPosition;

        private float _zoomMin = 0f;
        private float _zoomMax = 0f;

        // MonoBehaviour's API

        void Awake()
        {
            attachedCamera = gameObject.GetComponent<Camera>();
        }

        void Start()
        {
            _cameraTargetPosition = attachedCamera.transform.position;

            _zoomMin = boundaryChecker.cameraMinHeight;
            _zoomMax = boundaryChecker.cameraMaxHeight;
        }

        // CameraStateBehaviour's API

        public override CameraState GetStateID()
        {
            return CameraState.PlaneLocomotion;
        }

        public override void OnEnterState()
        {
            _cameraTargetPosition = attachedCamera.transform.position;
            _cameraExternallyMoved = false;
        }

        public override void OnExitState()
        {
        }

        public override void OnFixedUpdateState()
        {
            // The out parameter gets the in-bounds position. Each step covers a fixed fraction of
            // the gap, so the approach slows as it nears: with cameraMoveSpeed 0.3 and 10 units
            // left, the camera moves 3 and then 2.1.
            if (boundaryChecker.IsOutOfBounds(transform.position, out _correctedTargetPosition))
            {
                if (_cameraExternallyMoved)
                {
                    // The target itself is clamped in place, so dragging further past the edge
                    // does not build up offset.
                    boundaryChecker.IsOutOfBounds(_cameraTargetPosition, out _cameraTargetPosition);

                    var displacementVector = _cameraTargetPosition - transform.position;

                    _correctedTargetPosition = _cameraTargetPosition;
                    transform.position += displacementVector * cameraMoveSpeed;
                }
                else //edge rebound
                {
                    var displacementVector = _correctedTargetPosition - transform.position;

                    if (displacementVector.sqrMagnitude < SNAPPING_THRESHOLD)
                    {
                        transform.position = _correctedTargetPosition;
                    }

                    transform.position += displacementVector * edgeReboundSpeed;
                    // The target follows the corrected point, so once back in bounds the last
                    // branch does not pull the camera out again.
                    _cameraTargetPosition = _correctedTargetPosition;
                }
            }
            else
            {
                var displacementVector = _cameraTargetPosition - transform.position;

                // While in bounds, the current position counts as the corrected one.
                _correctedTargetPosition = transform.position;
                transform.position += displacementVector * cameraMoveSpeed;
            }

            var newEulerAngles = transform.localEulerAngles;
            // Pitch is recomputed every step from the current height, so it also follows height
            // changes made by the rebound.
            newEulerAngles.x = CameraAngle(boundaryChecker.CameraHeight);

            transform.localEulerAngles = newEulerAngles;
        }

        public override void MoveCameraTarget(Vector3 deltaMovementVector)
        {
            _cameraTargetPosition += deltaMovementVector;
            _cameraExternallyMoved = true;
        }


        /// <summary>
        /// Simulates the zoom by moving and tilting the transform for a moment. It measures how the
        /// ground point under pinchCenter shifts and aims the target so that point stays under the
        /// pinch. The transform is then restored, so only OnFixedUpdateState really moves the
        /// camera.
        /// </summary>
        public override void ZoomCameraTarget(float deltaMagnitudeDiff, Vector2 pinchCenter)
        {
            var oldPosition = boundaryChecker.GroundPositionFromScreenPoint(pinchCenter);
            var oldHeight = boundaryChecker.CameraHeight;
            // A positive deltaMagnitudeDiff lowers the height: height 30, multiplier 1 and a diff
            // of 5 give 25.
            var newHeight = oldHeight - zoomMulitplier * deltaMagnitudeDiff;
            var oldEulerAngles = transform.localEulerAngles;
            var oldPositionCamera = transform.position;

            var newPositionCamera = transform.position + transform.forward * (newHeight - oldHeight);
            transform.position = newPositionCamera;
            var zoomedEulerAngles = oldEulerAngles;
            zoomedEulerAngles.x = CameraAngle(newHeight);
            transform.localEulerAngles = zoomedEulerAngles;

            var newPosition = boundaryChecker.GroundPositionFromScreenPoint(pinchCenter);

            // we need to compensate for the offset that was added while doing the zoom math
            if (!boundaryChecker.IsOutOfBounds(transform.position, out _cameraTargetPosition))
            {
                var displacement = newPosition - oldPosition;
                _cameraTargetPosition = newPositionCamera - displacement;
            }

            // The restore has to come after both ground samples, which need the simulated pose.
            transform.position = oldPositionCamera;
            transform.localEulerAngles = oldEulerAngles;

            _cameraExternallyMoved = true;
            
        }

        public override void HandleEndMovment()
        {
            // On release the target is clamped, so the rebound branch pulls the camera back.
            if (boundaryChecker.IsOutOfBounds(transform.position, out _correctedTargetPosition))
            {
                _cameraTargetPosition = _correctedTargetPosition;
            }
            _cameraExternallyMoved = false;
        }

        float CameraAngle(float cameraHeight)
        {
            // Height is normalized into the zoom range: with min 10, max 50 and height 30 the
            // ratio is 0.5. The default linear curve keeps it at 0.5, giving 40 + 40 × 0.5 = 60
            // degrees.
            float t = angleTranslationCurve.Evaluate((cameraHeight - _zoomMin)/(_zoomMax - _zoomMin));
            return angleZoomMin + (angleZoomMax - angleZoomMin) * t;
        }
    }
}
