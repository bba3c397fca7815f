/*
 * Shows ViewPresentationManager's ToString text while the panel is enabled and clears it on
 * disable. The Clear button calls the manager's non-public Reset method through reflection and
 * then shows the state again. This only works while a parameterless instance method named Reset
 * exists.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using System.Reflection;

namespace Belsavel.Core
{
    public class DebugViewPresentationView : MonoBehaviour
    {
        [Header("Outlets")]
        [SerializeField] Text _viewPresentationLayers;
        
        void OnEnable()
        {
            _viewPresentationLayers.text = ViewPresentationManager.Instance.ToString();
        }

        void OnDisable()
        {
            _viewPresentationLayers.text = string.Empty;
        }

        public void HandleClearPressed()
        {
            var resetMethod = typeof(ViewPresentationManager).GetMethod("Reset", BindingFlags.Instance | BindingFlags.NonPublic);
            resetMethod.Invoke(ViewPresentationManager.Instance, null);
            _viewPresentationLayers.text = ViewPresentationManager.Instance.ToString();
        }
    }
}
