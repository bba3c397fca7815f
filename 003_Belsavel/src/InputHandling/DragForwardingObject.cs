/*
 * Drag behaviour that moves the listener, when one is assigned, instead of this object. The
 * pointer is projected at the target's screen depth and only x and z change.
 */
namespace Belsavel.InputHandling {
	using UnityEngine;
 
	public class DragForwardingObject : DraggableObject {
		protected override void DragObject(Camera eventCamera, Vector2 pointerPosition) {
			// With no listener this behaves like the base DraggableObject.
			GameObject targetObject = (this.listener != null) ? this.listener : this.gameObject;
			Vector3 originalPosition = targetObject.transform.position;
			Vector3 objectScreenPosition = eventCamera.WorldToScreenPoint(originalPosition);
			Vector3 newObjectScreenPosition = new Vector3(pointerPosition.x, pointerPosition.y, objectScreenPosition.z);
			Vector3 newObjectPosition = eventCamera.ScreenToWorldPoint(newObjectScreenPosition);
			targetObject.transform.position = new Vector3(newObjectPosition.x, originalPosition.y, newObjectPosition.z);
		}
	}
}
