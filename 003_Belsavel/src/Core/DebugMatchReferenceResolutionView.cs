/*
 * A debug panel that switches MatchReferenceResolutionManager.MatchReferenceResolution with a
 * toggle and shows the start, reference and current screen resolutions. While the panel is
 * enabled, the info text is refreshed every update through UnityLifecycleHelper. The toggle
 * listener and the update registration are both added in OnEnable and removed in OnDisable, so
 * they never pile up when the panel is reopened.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Core
{
    public class DebugMatchReferenceResolutionView : MonoBehaviour
    {
        [Header("Outlets")]
        [SerializeField] Toggle _matchReferenceResolutionToggle;
        [SerializeField] Belsavel.UI.FontController _infoText;

        void OnEnable()
        {
            // The toggle is synced before the listener is attached, so this initial assignment
            // does not write the setting back.
            _matchReferenceResolutionToggle.isOn = MatchReferenceResolutionManager.MatchReferenceResolution;
            _matchReferenceResolutionToggle.onValueChanged.AddListener(HandleToggleValueChanged);

            UnityLifecycleHelper.RegisterForUpdate(RefreshInfoText);
            RefreshInfoText();
        }

        void OnDisable()
        {
            _matchReferenceResolutionToggle.onValueChanged.RemoveListener(HandleToggleValueChanged);

            UnityLifecycleHelper.UnregisterForUpdate(RefreshInfoText);
        }

        void HandleToggleValueChanged(bool value)
        {
            MatchReferenceResolutionManager.MatchReferenceResolution = value;
            // Every toggle change also sets the target frame rate to 120.
            Application.targetFrameRate = 120;
        }

        void RefreshInfoText()
        {
            // In the editor the panel shows a fixed message and skips the resolution readout.
            if (Application.isEditor)
            {
                _infoText.text = "Does nothing in editor";
                return;
            }
            var startSolution = MatchReferenceResolutionManager.kStartResolution;
            var referenceSolution = MatchReferenceResolutionManager.kReferenceResolution;
            var infoText = string.Format("| Start Resolution {0}x{1} |", startSolution.x, startSolution.y);
            infoText += string.Format("\n| Reference Resolution {0}x{1} |", referenceSolution.x, referenceSolution.y);
            infoText += string.Format("\n| Current Resolution {0}x{1} |", Screen.width, Screen.height);
            _infoText.text = infoText;
        }
    }
}
