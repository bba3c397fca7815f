/*
 * Animates the main camera to a given rotation, placed a set distance back from a transform's
 * position, and can animate it back again. The target pose is fixed at construction. Execute
 * switches the controller to the animate-to state and plays the move. Undo plays the reverse move
 * to the pose cached in that state, then restores the starting state. Only the static events
 * signal start and finish.
 */
using System;
using Belsavel.CameraTools;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Actions
{
    public class GameActionZoomToTransformAndRotate : IGameAction
    {
        private const float kDefaultZoomDistance = 5.0f;

        private Vector3? _transformPosition;
        private float _zoomDistance;
        private Vector3 _offset;
        private Vector3 _targetPosition;
        private Vector3 _targetRotation;
        private bool _initialized;

        /// <summary>
        /// A null transform leaves the action uninitialized, so Execute, Stop and Undo all return
        /// without doing anything.
        /// </summary>
        public GameActionZoomToTransformAndRotate(Transform transform, float zoomDistance = kDefaultZoomDistance, Vector3 targetRotation = default(Vector3),  Vector3 positionOffset = default(Vector3))
        {
            if (transform == null) { return; }
            Initialize(transform.position, zoomDistance, targetRotation, positionOffset);
        }

        public static Action CameraActionStarted = delegate { };
        public static Action CameraActionFinished = delegate { };
        public static Action CameraUndoActionStarted = delegate { };
        public static Action CameraUndoActionFinished = delegate { };

        private void Initialize(Vector3 transformPosition, float zoomDistance, Vector3 targetRotation, Vector3 offset)
        {
            _transformPosition = transformPosition;
            // Unlike the focus-zoom action, the distance is not checked here. A zero distance
            // places the camera at the transform's position plus the offset.
            _zoomDistance = zoomDistance;
            _offset = offset;
            _targetRotation = targetRotation;
            // Backs away along the forward direction of the requested rotation. With rotation
            // (0,90,0), forward is (1,0,0), so a position of (2,0,0) at distance 5 gives (-3,0,0).
            _targetPosition = _transformPosition.Value - Quaternion.Euler(_targetRotation) * Vector3.forward * _zoomDistance + _offset;
            _initialized = true;
        }

        public void Execute()
        {
            if (!_initialized) { return; }
            var cameraController = Camera.main.GetComponent<CameraController>();
            cameraController.ChangeState(CameraStateBehaviour.CameraState.AnimateToPosition);
            var currentState = (CameraStateAnimateTo)cameraController.GetCurrentState();
            
            CameraActionStarted();
            // No duration is passed, so the state's default duration applies.
            currentState.PlayAnimationToPositionAndRotation(
                cameraController.transform.position,
                _targetPosition,
                cameraController.transform.rotation.eulerAngles,
                _targetRotation,
                delegate
                {
                    // CameraActionFinished fires one frame after the animation completes.
                    CoroutineHelper.WaitOneFrame(
                        delegate
                        {
                            CameraActionFinished();
                        });
                });
        }

        public void Stop()
        {
            if (!_initialized) { return; }
            var cameraController = Camera.main.GetComponent<CameraController>();
            cameraController.ChangeState(cameraController.GetStartingState().StateID);
        }

        public void Undo()
        {
            if (!_initialized) { return; }
            if (Camera.main == null) { return; }
            var cameraController = Camera.main.GetComponent<CameraController>();
            if (cameraController == null) { return; }
            // The reverse move needs the pose cached by CameraStateAnimateTo. If the controller
            // has left that state, Undo does nothing.
            var currentState = cameraController.GetCurrentState() as CameraStateAnimateTo;
            if (currentState == null) { return; }

            CameraUndoActionStarted();
            currentState.PlayAnimationToPositionAndRotation(
                _targetPosition, 
                currentState.CameraCachePosition, 
                _targetRotation, 
                currentState.CameraCacheRotation,
                delegate
                {
                    cameraController.ChangeState(cameraController.GetStartingState().StateID);
                    CoroutineHelper.WaitOneFrame(
                        delegate
                        {
                            CameraUndoActionFinished();
                        });
                });
        }
    }
}
