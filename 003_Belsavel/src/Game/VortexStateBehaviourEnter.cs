/*
 * Once the attached animator state reports done, moves the animator to the vortex's idle state for
 * its current count.
 */
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Game {
    public class VortexStateBehaviourEnter : VortexStateMachineBehaviour {
        public override void OnStateUpdate (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if(!AnimationDone(stateInfo)) {
                return;
            }
            StateMachineUtils.TransitionToState(animator, vortex.IdleState());
        }
    }
}
