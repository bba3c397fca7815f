/*
 * Runs an animator-based board state machine by hand for auto-play. InitializeAutoPlayStates
 * stores the animator and maps each AppBoardStateBehaviour found on it by StateName.
 * TransitionToState calls exit on the current behaviour and enter on the next one. RunOneLoop
 * updates the current state until the board is idle and has either reached its goal or cannot
 * move. All of this state is static and shared, so initialization and a first transition must come
 * before RunOneLoop or IsCurrentState, which dereference the current state.
 */
using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Game
{
	public class StateMachineUtilsAutoPlay
	{
		public static Dictionary<string, AppBoardStateBehaviour> states = new Dictionary<string, AppBoardStateBehaviour>();
		

		public static Animator boardAnimator;
		public static string currentState;

		public static bool IsValidAnimatorAndState(Animator animator, string state)
		{
			// A null animator passes this check, while a non-null one must be the animator
			// recorded at initialization.
			if (animator != null && !animator.Equals(boardAnimator))
				return false;

			if (!states.ContainsKey(state))
				return false;

			return true;
		}

		public static void InitializeAutoPlayStates(Animator animator)
		{	
			boardAnimator = animator;
			var behaviours = animator.GetBehaviours<AppBoardStateBehaviour>();

			for(var i = 0; i < behaviours.Length; i++)
				states.Update(behaviours[i].StateName, behaviours[i]);
		}

		public static void TransitionToState(Animator animator, string nextState)
		{
			// Asking for the state that is already current does nothing, so exit and enter are not
			// called twice. nextState must not be null.
			if(nextState.Equals(currentState)) return;

			if(currentState != null)
			{
				var currentStateBehaviour = states.GetValueOrDefault(currentState);
				// A default AnimatorStateInfo and layer 0 are passed because no real animator
				// transition takes place.
				currentStateBehaviour.OnStateExit(animator, new AnimatorStateInfo(), 0);
			}

			currentState = nextState;

			var nextStateBehaviour = states.GetValueOrDefault(nextState);
			nextStateBehaviour.OnStateEnter(animator, new AnimatorStateInfo(), 0);
		}

		public static bool IsCurrentState(string stateToCheck)
		{
			return currentState.Equals(stateToCheck);
		}

		public static void RunOneLoop(Animator animator)
		{
			int count = 0;
			const int maxLoopCount = 10000;
			// Each pass updates the state and the visible recipes. The cap of 10000 passes stops
			// the loop if the board never settles, and hitting it logs an error.
			while(count < maxLoopCount)
			{
				var currentStateBehaviour = states.GetValueOrDefault(currentState);
				var boardController = currentStateBehaviour.AppBoardControllerObject;
				
				currentStateBehaviour.OnStateUpdate(animator, new AnimatorStateInfo(), 0);
				boardController.UpdateVisibleRecipes();
				count++;
				
				if(boardController.IsIdle())
				{
					var isGameImpossible = (boardController.IsImpossibleGame() || !boardController.CanStillMakeMoves());
					var hasReachedGoal = boardController.ReachedGoal();
					
					// The loop ends only when the board is idle and has either won or is stuck.
					if(hasReachedGoal || isGameImpossible)
						break;
				}
			}
			if(count >= maxLoopCount)
			{
				UnityEngine.Debug.LogError("Running a loop cycle that exceeded max count: " + maxLoopCount);
			}
		}
	}
}
