/*
 * Abstract Animator state behaviour base giving derived states a settable ExpansionSignBehaviour
 * reference.
 */
using UnityEngine;

namespace Belsavel.Expansion
{
    public abstract class ExpansionStateMachineBehaviour : StateMachineBehaviour
    {
        protected ExpansionStateMachineBehaviour() { }

        public ExpansionSignBehaviour ExpansionBehaviour { get; set; }
    }
}
