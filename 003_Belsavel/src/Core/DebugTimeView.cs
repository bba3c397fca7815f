/*
 * Mirrors DebugSettings.Instance.TimeScaleScrubberEnabled in a toggle and writes user changes
 * back. The toggle is synced before the listener is attached, so the initial sync is not written
 * back as a change.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Core
{
    public class DebugTimeView : MonoBehaviour
    {
        [SerializeField] Toggle _debugTimeScrubbingToggle;

        void OnEnable()
        {
            _debugTimeScrubbingToggle.isOn = DebugSettings.Instance.TimeScaleScrubberEnabled;
            _debugTimeScrubbingToggle.onValueChanged.AddListener(HandleToggleValueChanged);
        }

        void OnDisable()
        {
            _debugTimeScrubbingToggle.onValueChanged.RemoveListener(HandleToggleValueChanged);
        }

        void HandleToggleValueChanged(bool value)
        {
            DebugSettings.Instance.TimeScaleScrubberEnabled = value;
        }
    }
}
