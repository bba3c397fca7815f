/*
 * Runs the pre-game state: on entry it checks the selected pre-game boosts. With none, it waits
 * two seconds in a coroutine on the controller. Otherwise it polls each update until the board is
 * idle. Either path transitions to Playing, and leaving the state notifies the controller.
 */
using UnityEngine;
using Belsavel.Game;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game
{
	public class AppGameStatePreGame : AppGameStateBehaviour
	{
		public static readonly string stateName = "PreGame";
		
		private static float _TRANSITION_TIME = 2.0f;
		
		/// <summary>
		/// Stored on entry so the coroutine, which gets no animator argument, can trigger the
		/// transition.
		/// </summary>
		private Animator _animator;
		private bool _waitingForPreGameBoostAnimation;

		override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			_animator = animator;
			List<IBoost> preGameBoosts = BoostController.Instance.GetSelectedPreGameBoosts();
			if (preGameBoosts.IsEmpty() == true) {
				_waitingForPreGameBoostAnimation = false;
				AppGameController.StartCoroutine(TransitionToGameAfterDelay());
			}
			else {
				_waitingForPreGameBoostAnimation = true;
			}
		}
		
		override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			// Only the boost path polls here; the no-boost path is handled by the coroutine.
			if (_waitingForPreGameBoostAnimation == false) {
				return;
			}
			
			if (!Singleton<AppGameController>.Instance.BoardIsIdle()) {
				return;
			}
			
			StateMachineUtils.TransitionToState(_animator, AppGameStatePlaying.stateName);
		}
	
		private System.Collections.IEnumerator TransitionToGameAfterDelay()
		{
			yield return new WaitForSeconds(_TRANSITION_TIME);
			
			StateMachineUtils.TransitionToState(_animator, AppGameStatePlaying.stateName);
		}

		override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			AppGameController.LeavingPreGame();
		}
	}
}
