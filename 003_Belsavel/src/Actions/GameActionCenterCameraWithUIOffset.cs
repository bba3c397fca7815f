using UnityEngine;
using Belsavel.UI;
using Belsavel.CameraTools;

namespace Belsavel.Actions
{
	public class GameActionCenterCameraWithUIOffset : IGameAction
	{
		private Camera _uiCamera;
		private Vector3 _uiWorldOffset;
		private Vector3 _targetPosition;

		public GameActionCenterCameraWithUIOffset(Camera uiCamera, Vector3 uiWorldOffset, Vector3 targetPosition)
		{
			_uiCamera = uiCamera;
			_uiWorldOffset = uiWorldOffset;
			_targetPosition = targetPosition;
		}
		
		/// <summary>
		/// Centres the main camera on the world point under the UI camera's centre, shifted by
		/// _uiWorldOffset and taken at the target's depth.
		/// </summary>
		public void Execute()
		{
			CameraController cameraController = Camera.main.GetComponent<CameraController>();
			
			// save our current camera state so we can return to it
			CameraStateBehaviour.CameraState currentCameraState = cameraController.GetCurrentState().GetStateID();

			// intermediate camera state so that we can zoom to fit our scene; will eventually return to currentCameraState
			cameraController.ChangeState(CameraStateBehaviour.CameraState.CenterPosition);

			// Viewport (0.5, 0.5) is the UI camera's centre; the offset is added in world units.
			Vector3 currentUIPosition = _uiCamera.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, 0f)) + _uiWorldOffset;
			
			// convert the UI point to its screen position, at the target's depth from the main camera
			Vector3 intermediatePosition = _uiCamera.WorldToScreenPoint(currentUIPosition);
			// ScreenToWorldPoint reads z as distance in front of the main camera; here it is the
			// straight-line distance to the target.
			intermediatePosition.z = Vector3.Distance(Camera.main.transform.position, _targetPosition);
			
			// finally, find its position in 3D space
			Vector3 uiCenterPosition = Camera.main.ScreenToWorldPoint(intermediatePosition);
			
			CameraStateCenter state = cameraController.GetCurrentState() as CameraStateCenter;
			state.CenterBoardPosition(uiCenterPosition, currentCameraState);
		}
		
		/// <summary>
		/// Stop returns to the starting state, not to the state saved in Execute.
		/// </summary>
		public void Stop()
		{
			CameraController cameraController = Camera.main.GetComponent<CameraController>();
			cameraController.ChangeState(cameraController.GetStartingState().StateID);
		}

		public void Undo()
		{

		}
	}
}
