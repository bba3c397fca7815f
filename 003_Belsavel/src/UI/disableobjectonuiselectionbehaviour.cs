/*
 * Deactivates the serialized object while this element holds EventSystem selection, and
 * reactivates it when selection leaves.
 */
using UnityEngine;
using UnityEngine.EventSystems;

// Disables the specified object when we select this UI object
namespace Belsavel.UI {
    public class DisableObjectOnUISelectionBehaviour : MonoBehaviour, ISelectHandler, IDeselectHandler {
        [SerializeField]
        private GameObject _objectToDisableOnSelection;

        public void OnSelect(BaseEventData eventData) {
            _objectToDisableOnSelection.SetActive(false);
        }

        public void OnDeselect(BaseEventData eventData) {
            _objectToDisableOnSelection.SetActive(true);
        }
    }
}
