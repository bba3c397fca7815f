/*
 * Centers the main camera so that a transform lands under a given screen point rather than the
 * screen middle. Execute projects that point and the screen center onto the ground, shifts the
 * target by their difference, and passes the result to the camera's center-position state. Stop
 * restores the starting state.
 */
using UnityEngine;
using Belsavel.CameraTools;

namespace Belsavel.Actions
{
	public class GameActionCenterCameraOnTransformOnScreenPoint : IGameAction
	{
		private Transform _transform;
		private Vector3 _screenPoint;
		
		public GameActionCenterCameraOnTransformOnScreenPoint(Transform transform, Vector2 screenPoint)
		{
			_transform = transform;
			_screenPoint = screenPoint;
		}
		
		public void Execute()
		{
			if (_transform == null)
			{
				return;
			}
			
			Vector3 offset = Vector3.zero;
			CameraBoundaryChecker cameraBoundsChecker = Object.FindObjectOfType<CameraBoundaryChecker>();
			if (cameraBoundsChecker)
			{
				// Height minus y flips the vertical axis of the stored point before projecting it;
				// without a boundary checker the offset stays zero and the transform is simply
				// centered.
				Vector3 screenTouchPosition = cameraBoundsChecker.GroundPositionFromScreenPoint(new Vector2(_screenPoint.x,Screen.height - _screenPoint.y));
				Vector3 cameraCenterPosition = cameraBoundsChecker.GroundPositionFromScreenPoint(new Vector2(Screen.width*0.5f,Screen.height * 0.5f));	
				// Centering on target plus (center minus touch) leaves the target displaced from
				// the center exactly as the touch point is.
				offset = cameraCenterPosition-screenTouchPosition;
			}
			
			CameraController cameraController = Camera.main.GetComponent<CameraController>();
			CameraStateBehaviour.CameraState prevCameraState = cameraController.GetCurrentState().GetStateID();
			cameraController.ChangeState(CameraStateBehaviour.CameraState.CenterPosition);
			var centerState = cameraController.GetCurrentState() as CameraStateCenter;
			
			centerState.CenterBoardPosition(_transform.position + offset, prevCameraState);
		}
		
		public void Stop()
		{
			CameraController camController = Camera.main.GetComponent<CameraController>();
			camController.ChangeState(camController.GetStartingState().StateID);
		}
			
		public void Undo()
		{
		}
	}
}
