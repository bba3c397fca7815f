/*
 * Matches the Unity StateMachineBehaviour OnStateUpdate signature: animator, state info and layer
 * index.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public interface IStateMachineUpdateEventRelay
    {
        void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex);
    }
}
