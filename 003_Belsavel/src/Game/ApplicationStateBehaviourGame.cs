/*
 * Animator state behaviour for the "Game" state. On entry it blocks timed change-event sends and
 * sets up the game, and on exit it allows them again. The first entry sets up immediately; later
 * entries show a full-screen loading view that drives setup.
 */
using UnityEngine;
using Belsavel.Game;
using Belsavel.UI;
using Belsavel.Core.ChangeEvents;

namespace Belsavel.Game
{
    public class ApplicationStateBehaviourGame : ApplicationStateBehaviour
    {
        /// <summary>
        /// Must match the state name that ApplicationController passes to TransitionToState.
        /// </summary>
        public static readonly string stateName = "Game";

        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
            Singleton<ChangeEventController>.Instance.cantSendOnTimer = true;
            EnterGame();
        }

        private void EnterGame() {
            // Clears the flag, so only the first entry skips the loading screen; SetupGame(false)
            // starts the load completion itself.
            if (applicationController._firstLoad) {
                applicationController._firstLoad = false;
                applicationController.SetupGame(false);
            }
            else {
                // The loading view runs GameLoadCompletionCoroutine and is given SetupGame(true)
                // as a callback, so SetupGame does not start LoadingCompleted again.
                LoadingFullScreenViewController controller = new LoadingFullScreenViewController(Singleton<ApplicationController>.Instance.GameLoadCompletionCoroutine(), () => applicationController.SetupGame(true), null, null);
                LoadingFullScreenViewController.Present(controller);
            }
        }

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
            Singleton<ChangeEventController>.Instance.cantSendOnTimer = false;
        }
    }
}
