/*
 * Relays Animator state callbacks through one method, tagging each with an
 * AnimatorStateEventBitmask.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public interface IStateMachineEventRelay
    {
        void RelayEvent(Animator animator, AnimatorStateInfo stateInfo, int layerIndex, AnimatorStateEventBitmask eventMask);
    }
}
