/*
 * Abstract Animator state behaviour base giving each application state a controller reference.
 */
using UnityEngine;
using Belsavel.Game;
using Belsavel.Core;

namespace Belsavel.Game
{
    public abstract class ApplicationStateBehaviour : StateMachineBehaviour
    {
        public ApplicationController applicationController;
    }
}
