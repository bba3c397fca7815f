/*
 * Plays an opening camera scroll when the board is taller than MaxBoardHeight. For example, Height
 * 12 with a maximum of 9 jumps to offset -3 and animates back to 0. Update waits for the camera to
 * stop, then moves to pre-game boosts; short boards go there at once.
 */
using UnityEngine;

namespace Belsavel.Game {

public class AppBoardStateInitialScroll : AppBoardStateBehaviour {
	public static readonly string stateName = "InitialScroll";
	
	#region AppBoardStateBehaviour
	
	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		if (Board.Height <= Board.MaxBoardHeight) {
			StateMachineUtils.TransitionToState(animator, AppBoardStateApplyPreGameBoosts.stateName);
		} else {
			AppBoardControllerObject.boardCameraController.JumpToOffset(Board.MaxBoardHeight - Board.Height);
			AppBoardControllerObject.boardCameraController.AnimateToOffset(0.0f, 2.0f);
		}
	}
	
	public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		if (AppBoardControllerObject.boardCameraController.Animating) {
			return;
		}
		StateMachineUtils.TransitionToState(animator, AppBoardStateApplyPreGameBoosts.stateName);
	}
	
	#endregion
}

}
