/*
 * Clears the current selection through the SelectionManager singleton when a pointer presses on
 * this object.
 */
namespace Belsavel.InputHandling {
	using UnityEngine;
	using UnityEngine.EventSystems;
	
	public class DeselectionTrigger : MonoBehaviour, IEventSystemHandler, IPointerDownHandler {	
		public void OnPointerDown(PointerEventData eventData) {
			Singleton<SelectionManager>.Instance.Deselect();
		}
	}
}
