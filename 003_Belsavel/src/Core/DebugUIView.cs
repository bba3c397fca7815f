/*
 * A debug panel that shows the text dump of ViewPresentationManager and switches
 * DebugUIRebuildVisualizer.Enabled with a toggle. The toggle is synced before the listener is
 * attached. On disable the listener is removed and the text is cleared.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using System.Reflection;

namespace Belsavel.Core
{
    public class DebugUIView : MonoBehaviour
    {
        [Header("Outlets")]
        [SerializeField] FontController _viewPresentationManagerText;
        [SerializeField] Toggle _rebuildVisualizerToggle;

        public void HandleClearPressed()
        {
            // ViewPresentationManager must keep a non-public, parameterless instance method named
            // Reset. Renaming or changing it breaks this lookup at run time, not at compile time.
            var resetMethod = typeof(ViewPresentationManager).GetMethod("Reset", BindingFlags.Instance | BindingFlags.NonPublic);
            resetMethod.Invoke(ViewPresentationManager.Instance, null);
            // After the reset, the text is refreshed so it shows the manager's state right after
            // clearing.
            _viewPresentationManagerText.text = ViewPresentationManager.Instance.ToString();
        }

        void OnEnable()
        {
            _rebuildVisualizerToggle.isOn = DebugUIRebuildVisualizer.Enabled;
            _rebuildVisualizerToggle.onValueChanged.AddListener(HandleToggleValueChanged);
            _viewPresentationManagerText.text = ViewPresentationManager.Instance.ToString();
        }

        void OnDisable()
        {
            _rebuildVisualizerToggle.onValueChanged.RemoveListener(HandleToggleValueChanged);
            _viewPresentationManagerText.text = string.Empty;
        }

        void HandleToggleValueChanged(bool value)
        {
            DebugUIRebuildVisualizer.Enabled = value;
        }
    }
}
