/*
 * Fires an animator trigger after a delay that grows with the object's position among its
 * siblings, which staggers the animations of sibling objects.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public class SequenceDelayStateMachineBehaviour : StateMachineBehaviour {

        public string ActivationTriggerName = "SetupComplete";
        public float OffsetTime = 0.1f;
        public float DelayTime = 0.1f;

        private float _triggerTime;
        override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            var siblingIndex = animator.transform.GetSiblingIndex();
            // Normalized time multiplied by the state length gives the seconds elapsed in the
            // state.
            var normalizedTime = stateInfo.normalizedTime * stateInfo.length;
            // For example, with the defaults and a sibling index of 3, the trigger fires 0.1 + 0.1
            // × 3 = 0.4 seconds after entry.
            _triggerTime = normalizedTime + OffsetTime + DelayTime * siblingIndex;
        }

        override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            var normalizedTime = stateInfo.normalizedTime * stateInfo.length;
            // Once the time is passed, the trigger is set again on every update while the state
            // stays active.
            if (normalizedTime > _triggerTime)
            {
                animator.SetTrigger(ActivationTriggerName);
            }
        }
    }
}
