/*
 * Turns the board off on entering the Paused state and back on when leaving it, so it stays off
 * only while this state is active.
 */
using UnityEngine;

namespace Belsavel.Game
{
	public class AppGameStatePaused : AppGameStateBehaviour
	{
		public static readonly string stateName = "Paused";

		override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
			AppGameController.SetBoardEnabled(false);
		}

		override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
			AppGameController.SetBoardEnabled(true);
		}		
	}
}
