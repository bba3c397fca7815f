/*
 * Animates the main camera to a fixed world position as an undoable action and raises static start
 * and finish events for both the zoom and its reversal. Execute puts the camera controller into
 * its animate-to-position state and plays from the camera's current position. Undo plays from the
 * target back to that state's CameraCachePosition, then restores the starting state. Stop restores
 * the starting state at once.
 */
using UnityEngine;
using System;
using Belsavel.CameraTools;

namespace Belsavel.Actions
{
	public class GameActionZoomToPosition : IGameAction
	{
        /// <summary>
        /// Each event starts with an empty delegate, so it can be invoked without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public static Action CameraZoomedToPositionStarted = delegate { };
        public static Action CameraZoomedToPositionFinished = delegate { };
        public static Action CameraUndoZoomedToPositionFinished = delegate { };
        public static Action CameraUndoZoomedToPositionStarted = delegate { };

        private Vector3 _targetPosition;
        
        public GameActionZoomToPosition( Vector3 targetPosition)
		{
            _targetPosition = targetPosition;
		}
        
        public void Execute()
		{
            var cameraController = Camera.main.GetComponent<CameraController>();
            cameraController.ChangeState(CameraStateBehaviour.CameraState.AnimateToPosition);

            // The hard cast requires ChangeState to have made a CameraStateAnimateTo current; any
            // other state throws InvalidCastException here.
            var cameraStateAnimateToPosition = (CameraStateAnimateTo)cameraController.GetCurrentState();

            CameraZoomedToPositionStarted();
            cameraStateAnimateToPosition.PlayAnimationToPosition( cameraController.transform.position, _targetPosition, () =>
            {
                CameraZoomedToPositionFinished();
            });
		}

        // Stop the currently executing action
        public void Stop()
        {
            var cameraController = Camera.main.GetComponent<CameraController>();
            cameraController.ChangeState(cameraController.GetStartingState().StateID);
        }

        // Called when the action is back in history and no state one was affected must remain
        public void Undo()
        {
            if (Camera.main == null)
                return;

            var cameraController = Camera.main.GetComponent<CameraController>();
            if (cameraController == null)
                return;

            // The soft cast returns quietly if the camera has already left the animate state, for
            // example after Stop, so no undo events fire then.
            var cameraStateAnimateToPosition = cameraController.GetCurrentState() as CameraStateAnimateTo;
            if (cameraStateAnimateToPosition == null)
                return;

            CameraUndoZoomedToPositionStarted();
            cameraStateAnimateToPosition.PlayAnimationToPosition(_targetPosition, cameraStateAnimateToPosition.CameraCachePosition, () =>
            {
                // The starting state is restored before the finished event fires, so listeners see
                // the camera back in that state.
                cameraController.ChangeState(cameraController.GetStartingState().StateID);

                CameraUndoZoomedToPositionFinished();
            });
        }
	}
}
