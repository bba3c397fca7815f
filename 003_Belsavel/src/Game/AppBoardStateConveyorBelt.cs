/*
 * Board state that runs the conveyor belts once per level. On entry it skips to the end-game bonus
 * when the belts have already run, none exist or the goal is reached; otherwise it starts every
 * belt moving. Updates wait until no belt is moving before passing to the removing state.
 */
using UnityEngine;

namespace Belsavel.Game
{
	public class AppBoardStateConveyorBelt : AppBoardStateBehaviour
	{
		public static readonly string stateName = "ConveyorBelt";
		
	    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	    {
			AppPuzzleBoard appBoard = this.BoardAsType<AppPuzzleBoard>();
			if(appBoard.conveyorBelts.Count == 0)
			{
				// With no belts the flag is set here, so the check below goes straight to the
				// end-game bonus.
				AppBoardControllerObject.levelState.hasActivatedConveyorBelts = true;
			}
			if(AppBoardControllerObject.levelState.hasActivatedConveyorBelts || AppGameController.Instance.ReachedGoal())
			{
				AppBoardControllerObject.ShowBigWordText();
				StateMachineUtils.TransitionToState(animator, AppBoardStateEndGameBonus.stateName);
			}
			else
			{
		    	foreach(ConveyorBelt conveyorBelt in appBoard.conveyorBelts.Values)
					conveyorBelt.StartMoving(appBoard);
				AppBoardControllerObject.levelState.hasActivatedConveyorBelts = true;
				// The update check runs at once, so if no belt reports moving, the transition
				// happens within this same call.
				OnStateUpdate(animator, stateInfo, layerIndex);
			}
	    }
	    
	    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			AppPuzzleBoard appBoard = this.BoardAsType<AppPuzzleBoard>();
			foreach(ConveyorBelt conveyorBelt in appBoard.conveyorBelts.Values)
			{
				if(conveyorBelt.IsMoving())
					return;
			}

			StateMachineUtils.TransitionToState(animator, AppBoardStateRemoving.stateName);		    	
		}
		
	}
}
