/*
 * Centers the main camera on a world position. It records the current camera state and switches
 * the CameraController to CenterPosition. It then casts a ray from the main camera through the
 * point's screen position onto the plane through the origin facing along Z, and hands the hit
 * point to CameraStateCenter. Stop restores the starting state, and Undo does nothing.
 */
using UnityEngine;
using Belsavel.CameraTools;

namespace Belsavel.Actions
{
	public class GameActionCenterCameraOnPosition : IGameAction
	{
		private Vector3 _position;

		public GameActionCenterCameraOnPosition(Vector3 position)
		{
			_position = position;
		}

		public void Execute()
		{
			CameraController cameraController = Camera.main.GetComponent<CameraController>();
			
			// Read before ChangeState so CenterBoardPosition receives the state that was active
			// before centering.
			CameraStateBehaviour.CameraState currentCameraState = cameraController.GetCurrentState().GetStateID();
			cameraController.ChangeState(CameraStateBehaviour.CameraState.CenterPosition);

			Vector3 screenPosition = Camera.main.WorldToScreenPoint(_position);

			Plane plane = new Plane(Vector3.forward, Vector3.zero);
			Ray ray = Camera.main.ScreenPointToRay(screenPosition);
			
			// Find the distance that the ray travels to reach the plane
			float rayDistance;
			plane.Raycast(ray, out rayDistance);

			// Determine the position on the plane, based on where the ray hit it
			Vector3 positionOnPlane = ray.GetPoint(rayDistance);
			
			// Relies on the ChangeState above having made a CameraStateCenter current; otherwise
			// the as-cast yields null.
			CameraStateCenter cameraState = cameraController.GetCurrentState() as CameraStateCenter;
			cameraState.CenterBoardPosition(positionOnPlane, currentCameraState);
		}
		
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
