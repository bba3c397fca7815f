/*
 * Matches the Unity StateMachineBehaviour OnStateIK signature: animator, state info and layer
 * index.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public interface IStateMachineIKEventRelay
    {
        void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex);
    }
}
