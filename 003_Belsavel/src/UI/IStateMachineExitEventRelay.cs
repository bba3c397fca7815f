/*
 * Matches the Unity StateMachineBehaviour OnStateExit signature: animator, state info and layer
 * index.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public interface IStateMachineExitEventRelay
    {
        void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex);
    }
}
