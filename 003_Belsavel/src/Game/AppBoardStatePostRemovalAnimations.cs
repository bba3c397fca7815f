/*
 * Holds the board until its queued animations finish, then clears that animation list and moves on
 * to Falling.
 */
namespace Belsavel.Game
{

 public class AppBoardStatePostRemovalAnimations : AppBoardStateBehaviour {
	public static readonly string stateName = "PostRemovalAnimations";
	
	public override void OnStateUpdate(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo animatorStateInfo, int layerIndex) {
		if (AppBoardControllerObject.levelState.boardAnimations.Animating()) {
			return;
		}
		
		AppBoardControllerObject.levelState.boardAnimations.Clear();
		StateMachineUtils.TransitionToState(animator, AppBoardStateFalling.stateName);
	}
}

}
