/*
 * Destroys the NPC as soon as the Animator enters the state that carries this behaviour.
 */
using UnityEngine;

namespace Belsavel.CellBoard.NPCs
{
	public class KillNPCStateMachineBehaviour : NPCStateMachineBehaviour {
		public override void OnStateEnter (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			NPC.DestroyNPC();
		}
	}
}
