/*
 * Turns the board off while the Upsell state is active and back on at exit; on entry it also calls
 * ShowLevelCompletion with false, false and null.
 */
using UnityEngine;
using Belsavel.Game;

namespace Belsavel.Game
{
	public class AppGameStateUpsell : AppGameStateBehaviour
	{
		public static readonly string stateName = "Upsell";

		override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
			AppGameController.SetBoardEnabled(false);
			
			// Force level completion window to close
			AppGameController.ShowLevelCompletion(false, false, null);
		}

		override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
			AppGameController.SetBoardEnabled(true);
		}
	}
}
