/*
 * Aims the main camera at a transform's position plus an optional offset by switching the camera
 * controller into its center-position state. Stop returns the controller to its starting state,
 * and Undo does nothing.
 */
using UnityEngine;
using Belsavel.CameraTools;
using System.Runtime.InteropServices;

namespace Belsavel.Actions
{
	public class GameActionCenterCameraOnTransform : IGameAction
	{
		private Transform _transform;
		private Vector3 _offset;
		
		public GameActionCenterCameraOnTransform(Transform transform, [Optional] Vector3 offset)
		{
			_transform = transform;
			_offset = offset;
		}
		
		public void Execute()
		{
			if (_transform == null)
			{
				return;
			}
			
			CameraController cameraController = Camera.main.GetComponent<CameraController>();
			// Read before ChangeState so the center state receives the state the camera was in
			// before this action.
			CameraStateBehaviour.CameraState prevCameraState = cameraController.GetCurrentState().GetStateID();
			cameraController.ChangeState(CameraStateBehaviour.CameraState.CenterPosition);
			var centerState = cameraController.GetCurrentState() as CameraStateCenter;
			centerState.CenterBoardPosition(_transform.position + _offset, prevCameraState);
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
