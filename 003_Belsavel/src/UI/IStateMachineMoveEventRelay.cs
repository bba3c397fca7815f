/*
 * Matches the Unity StateMachineBehaviour OnStateMove signature: animator, state info and layer
 * index.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public interface IStateMachineMoveEventRelay
    {
        void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex);
    }
}
