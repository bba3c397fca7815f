/*
 * Runs the won screen as an Animator state: entering it picks up the editor controller's status
 * text, and every update advances a five-second countdown, updating the message per whole second
 * before loading the post-game scene.
 */
using Belsavel.Game;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.GameEditor
{
    public class EditorGameStateWon : AppGameStateBehaviour
    {
        public static readonly string stateName = "Won";

        private static readonly float _totalWaitTime = 5;

        private float _waitTime;
        int _displayedWaitTime = (int)_totalWaitTime;

        private Text _statusText;

        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            EditorGameController controller = GameControllerAsType<EditorGameController>();
            _statusText = controller.gameStatus;
        }

        public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            _waitTime += Time.deltaTime;
            // Rounded up, so after 2.4 s the remainder 2.6 shows as 3; comparing with the last
            // shown value writes the text only when that second changes.
            int currentWaitTime = Mathf.CeilToInt(_totalWaitTime - _waitTime);
            if (currentWaitTime != _displayedWaitTime)
            {
                _displayedWaitTime = currentWaitTime;
                _statusText.text = "You Won! Going back to Editor in " + _displayedWaitTime + "...";
            }

            // Set a time delay
            if (_waitTime > _totalWaitTime)
            {
                SceneManagerUtils.LoadScene(Singleton<SavedState>.Instance.postGameScene);
            }
        }
    }
}
