/*
 * Animator helpers that look up a parameter by exact name, optionally also by type, and force an
 * immediate evaluation.
 */
using UnityEngine;

namespace Belsavel.Core {
    public static class AnimatorExtensions {
        public static bool HasParameter(this Animator animator, string parameterName) {
            if (animator.runtimeAnimatorController == null)
                return false;

            // Only HasParameter also requires an initialized animator; HasParameterOfType reads
            // the parameters without this guard.
            if (!animator.isInitialized)
                return false;

            foreach (AnimatorControllerParameter parameter in animator.parameters)
            {
                // string.Equals here is an ordinal, case-sensitive comparison.
                if (string.Equals(parameter.name, parameterName))
                    return true;
            }

            return false;
        }

        public static bool HasParameterOfType(this Animator animator, string parameterName, AnimatorControllerParameterType type) {
            if (animator.runtimeAnimatorController == null)
                return false;
            foreach (AnimatorControllerParameter parameter in animator.parameters)
            {
                if (parameter.type == type && string.Equals(parameter.name, parameterName))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Updating by zero seconds evaluates the animator's current state without advancing its
        /// time.
        /// </summary>
        public static void LateInitialize(this Animator animator)
        {
            animator.Update(0f);
        }
    }
}
