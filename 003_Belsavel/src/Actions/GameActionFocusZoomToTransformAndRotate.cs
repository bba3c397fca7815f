/*
 * Moves the main camera to a point in front of a world position and tilts it down to look at that
 * point, as an animated action that can be undone. The target is computed once, at construction,
 * from the camera's direction at that moment. Execute borrows the focus-zoom camera state to work
 * out the pitch and look-at position, then switches to the animate-to state to play the move. Undo
 * plays the reverse move to the position and rotation cached by that state. Static callbacks fire
 * for every instance of this action, while the instance callbacks belong to one action.
 */
using System;
using Belsavel.CameraTools;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Actions
{
    public class GameActionFocusZoomToTransformAndRotate : IGameAction
    {
        private const float kDefaultZoomDistance = 5.0f;

        private Vector3? _transformPosition;
        private float _zoomDistance;
        private Vector3 _offset;
        private Vector3 _targetPosition;
        private Vector3 _targetRotation;
        private bool _initialized;
        private float _animationDuration;
        /// <summary>
        /// Each event is seeded with an empty delegate, so it can be raised without a null check.
        /// </summary>
        public GameActionCallback ActionStarted = delegate { };
        public GameActionCallback ActionFinished = delegate { };
        public GameActionCallback UndoActionStarted = delegate { };
        public GameActionCallback UndoActionFinished = delegate { };

        public GameActionFocusZoomToTransformAndRotate(Vector3 transformPosition, float zoomDistance = kDefaultZoomDistance, Vector3 positionOffset = default(Vector3), float duration = 0)
        {
            Initialize(transformPosition, zoomDistance, positionOffset, duration);
        }

        /// <summary>
        /// These static events are shared by all instances and fire alongside the per-instance
        /// events.
        /// </summary>
        public static Action CameraActionStarted = delegate { };
        public static Action CameraActionFinished = delegate { };
        public static Action CameraUndoActionStarted = delegate { };
        public static Action CameraUndoActionFinished = delegate { };

        private void Initialize(Vector3 transformPosition, float zoomDistance, Vector3 offset, float duration)
        {
            _transformPosition = transformPosition;
            // Any distance at or below float.Epsilon, zero or negative included, falls back to 5.
            _zoomDistance = zoomDistance > float.Epsilon ? zoomDistance : kDefaultZoomDistance;
            _offset = offset;
            // Uses the camera's forward vector at construction time. For a position of (0,0,0), a
            // forward of (0,0,1), a zoom of 5 and no offset, the target is (0,0,-5).
            _targetPosition = _transformPosition.Value - Camera.main.transform.forward * _zoomDistance + _offset;
            _animationDuration = duration;
            _initialized = true;
        }

        public void Execute()
        {
            if (!_initialized) { return; }
            var cameraController = Camera.main.GetComponent<CameraController>();
            // Entering FocusZoom comes first because the pitch and look-at calculations below come
            // from that state's instance. Only after them does the controller switch to
            // AnimateToPosition.
            cameraController.ChangeState(CameraStateBehaviour.CameraState.FocusZoom);
            var currentState = cameraController.GetCurrentState() as CameraStateFreeMotionFocusZoom;
            var targetRotationX = currentState.CalculateRotationAtPosition(_targetPosition);
            _targetRotation = Camera.main.transform.rotation.eulerAngles;
            // Only the pitch changes; yaw and roll stay as the camera has them now.
            _targetRotation.x = targetRotationX;
            // This overwrites the stored target, so Undo starts from the adjusted position rather
            // than the one computed in Initialize.
            _targetPosition = currentState.GetUpdatedLookatPosition(_targetPosition, _targetRotation);
            cameraController.ChangeState(CameraStateBehaviour.CameraState.AnimateToPosition);
            var currentStateAnimationTo = (CameraStateAnimateTo)cameraController.GetCurrentState();
            
            CameraActionStarted();
            ActionStarted(this, new EventArgs());
            currentStateAnimationTo.PlayAnimationToPositionAndRotation(
                cameraController.transform.position, 
                _targetPosition, 
                cameraController.transform.rotation.eulerAngles, 
                _targetRotation,
                delegate
                {
                    // The finished callbacks wait one frame after the animation completes.
                    CoroutineHelper.WaitOneFrame(
                        delegate
                        {
                            CameraActionFinished();
                            ActionFinished(this, new EventArgs());
                        });
                },
                _animationDuration);
        }

        public void Stop()
        {
            if (!_initialized) { return; }
            var cameraController = Camera.main.GetComponent<CameraController>();
            // Returns the controller to its starting state and raises no finished callbacks.
            cameraController.ChangeState(cameraController.GetStartingState().StateID);
        }

        public void Undo()
        {
            if (!_initialized) { return; }
            if (Camera.main == null) { return; }
            var cameraController = Camera.main.GetComponent<CameraController>();
            if (cameraController == null) { return; }
            // Undo only works while the controller is still in the animate-to state, because the
            // cached start pose lives there. In any other state it returns without doing anything.
            var currentState = cameraController.GetCurrentState() as CameraStateAnimateTo;
            if (currentState == null) { return; }

            CameraUndoActionStarted();
            UndoActionStarted(this, new EventArgs());
            currentState.PlayAnimationToPositionAndRotation(
                _targetPosition, 
                currentState.CameraCachePosition, 
                _targetRotation, 
                currentState.CameraCacheRotation,
                delegate
                {
                    // The controller goes back to its starting state before the undo callbacks,
                    // which come one frame later.
                    cameraController.ChangeState(cameraController.GetStartingState().StateID);
                    CoroutineHelper.WaitOneFrame(
                        delegate
                        {
                            CameraUndoActionFinished();
                            UndoActionFinished(this, new EventArgs());
                        });
                });
        }
    }
}
