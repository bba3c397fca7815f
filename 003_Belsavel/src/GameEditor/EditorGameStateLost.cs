/*
 * Shows a lost message as an Animator state: on entry it takes the status text from the editor
 * controller, then each update counts down five seconds, rewriting the text once per whole second
 * and finally loading the post-game scene.
 */
using Belsavel.Game;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.GameEditor
{
    public class EditorGameStateLost : AppGameStateBehaviour
    {
        public static readonly string stateName = "Lost";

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
            // Rounds the remainder up: after 1.3 s, 5 - 1.3 = 3.7 gives 4, while the first frames
            // still give 5, which matches the starting value, so nothing is written yet.
            int currentWaitTime = Mathf.CeilToInt(_totalWaitTime - _waitTime);
            if (currentWaitTime != _displayedWaitTime)
            {
                _displayedWaitTime = currentWaitTime;
                _statusText.text = "You LOST! Going back to Editor in " + _displayedWaitTime + "...";
            }

            // Set a time delay
            if (_waitTime > _totalWaitTime)
            {
                SceneManagerUtils.LoadScene(Singleton<SavedState>.Instance.postGameScene);
            }
        }
    }
}
