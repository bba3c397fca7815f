/*
 * Matches the Unity StateMachineBehaviour OnStateEnter signature: animator, state info and layer
 * index.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public interface IStateMachineEnterEventRelay
    {
        void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex);
    }
}
