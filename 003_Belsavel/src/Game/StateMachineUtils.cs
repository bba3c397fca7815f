using UnityEngine;

namespace Belsavel.Game
{
    /// <summary>
    /// The game's animator state machines name each transition trigger after its target state.
    /// </summary>
    public static class StateMachineUtils
    {
        public static void TransitionToState(Animator animator, string stateName)
        {
            animator.SetTrigger(stateName);
        }

        /// <summary>
        /// Compares the short name of the current state on layer 0.
        /// </summary>
        public static bool IsCurrentState(Animator animator, string stateName)
        {
            return animator.GetCurrentAnimatorStateInfo(0).shortNameHash == Animator.StringToHash(stateName);
        }
    }
}
