/*
 * Animator state behaviour for the application's initial state, naming it through a static string.
 */
using UnityEngine;
using Belsavel.Game;
using Belsavel.Core;

namespace Belsavel.Game
{
    public class ApplicationStateBehaviourInit : ApplicationStateBehaviour
    {
        public static readonly string stateName = "Init";
    }
}
