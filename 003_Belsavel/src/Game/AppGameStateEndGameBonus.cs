/*
 * Holds the end-game bonus state until the board is idle, no moves remain and
 * IsBabiesEncoreComplete reports true, then transitions to the Won state.
 */
using UnityEngine;
using Belsavel.Game;
using Belsavel.Core;

namespace Belsavel.Game
{
	public class AppGameStateEndGameBonus : AppGameStateBehaviour
	{
		public static readonly string stateName = "EndGameBonus";

		override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			if (!AppGameController.BoardIsIdle())
				return;

			if (AppGameController.CanStillMakeMoves())
				return;

			if (!AppGameController.IsBabiesEncoreComplete())
				return;
		    
			StateMachineUtils.TransitionToState(animator, AppGameStateWon.stateName);
		}
	}
}
