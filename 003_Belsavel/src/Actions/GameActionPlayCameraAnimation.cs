/*
 * Switches the main camera's controller into its animation-playing state and starts playback;
 * stopping returns the controller to its starting state.
 */
using Belsavel.Core.GameActions;
using Belsavel.CameraTools;
using UnityEngine;

namespace Belsavel.Actions {
    public class GameActionPlayCameraAnimation : IGameAction {

	public GameActionPlayCameraAnimation() {
	}
	
	public void Execute() {
		var cameraController = Camera.main.GetComponent<CameraController>();
		cameraController.ChangeState(CameraStateBehaviour.CameraState.PlayAnimation);
		// The cast assumes ChangeState made the play-animation state current; any other state
		// makes it throw.
		var state = (CameraStatePlayAnimation)cameraController.GetCurrentState();
		state.Play();
	}

	public void Stop() {
		var cameraController = Camera.main.GetComponent<CameraController>();
		cameraController.ChangeState(cameraController.GetStartingState().StateID);
	}

	public void Undo() {
	}
    }
}
