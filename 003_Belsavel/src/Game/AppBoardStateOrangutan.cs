/*
 * Decides where the board state machine goes after the butterfly step. It goes straight to the
 * end-game bonus when post-settle actions are ignored or the level is not an orangutan level.
 * Otherwise it refreshes orangutan state from candy bars and raises the priority-recipe event if
 * that changed the recipe. It then returns to matching when a delayed orangutan exit is pending,
 * or goes on to the end-game bonus.
 */
using Belsavel.Game;
using Belsavel.Core;
using Belsavel.Puzzle;
using UnityEngine;

namespace Belsavel.Game
{
	public class AppBoardStateOrangutan : AppBoardStateBehaviour
	{
		#region Properties
		public static readonly string stateName = "Orangutan";

		public override string StateName
		{
			get { return stateName; }
		}

		#endregion

		#region StateMachineBehaviour Methods
		public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			if (AppBoardControllerObject.levelState.ignorePostSettleActions)
			{
				StateMachineUtils.TransitionToState(animator, AppBoardStateEndGameBonus.stateName);
				return;
			}

			var puzzleGame = AppGameController.Instance.PuzzleGame;
			bool isOrangutanLevel = puzzleGame.GetLevelType() == LevelType.Orangutan;
			if (!isOrangutanLevel)
			{
				StateMachineUtils.TransitionToState(animator, AppBoardStateEndGameBonus.stateName);
				return;
			}

		    bool updatedRecipe = AppBoardControllerObject.UpdateOrangutanStateFromCandyBars();
			if (updatedRecipe)
			{
				AppGameController.TriggerOnPriorityRecipeShouldEnter();
			}
			
			// Fall back to the match state if there are things we need to process for orangutan events
			if (AppGameController.Instance.hasDelayedOrangutanExit)
			{
				AppBoardControllerObject.BoardAsType<AppPuzzleBoard>().HandleDelayedOrangutanExit();
				StateMachineUtils.TransitionToState(animator, AppBoardStateMatching.stateName);
				return;
			}

			StateMachineUtils.TransitionToState(animator, AppBoardStateEndGameBonus.stateName);
		}

		public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			// Clearing the flag here ends the skip that the Spread and Butterfly states also
			// honor, so the next settle runs those actions normally.
			AppBoardControllerObject.levelState.ignorePostSettleActions = false;
		}
		#endregion
	}
}
