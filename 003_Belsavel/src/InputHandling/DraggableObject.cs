/*
 * Turns event-system drag callbacks into movement of the object and into notification messages.
 * Each drag update first moves the object, then sends OnDragUpdated; begin and end only send
 * OnDragStarted and OnDragEnded. Messages go to the listener if one is set, else to this object,
 * and carry this component. A missing receiver is ignored. Subclasses hook in by overriding the
 * virtual methods.
 */
namespace Belsavel.InputHandling {
	using UnityEngine;
	using UnityEngine.EventSystems;
	
	[RequireComponent (typeof(Collider))]
	public class DraggableObject : MonoBehaviour, IEventSystemHandler, IBeginDragHandler, IDragHandler, IEndDragHandler {
		public GameObject listener;
		
		/// <summary>
		/// Awake is private, so subclasses extend setup through HandleAwake.
		/// </summary>
		private void Awake() {
			this.HandleAwake();
		}
		
		protected virtual void HandleAwake() {
		}
		
		public void OnBeginDrag(PointerEventData eventData) {
			this.HandleDragStarted();
		}
		
		public void OnDrag(PointerEventData eventData) {
			// The move runs before the update message, so receivers see the new position.
			this.DragObject(eventData.pressEventCamera,eventData.position);
			this.HandleDragUpdated();
		}

		public void OnEndDrag(PointerEventData eventData) {
			this.HandleDragEnded();
		}
 
		/// <summary>
		/// The pointer is converted to world space at the object's own screen depth. The original y
		/// is then restored, so the object slides only in x and z.
		/// </summary>
		protected virtual void DragObject(Camera eventCamera, Vector2 pointerPosition) {
			Vector3 originalPosition = this.transform.position;
			Vector3 objectScreenPosition = eventCamera.WorldToScreenPoint(originalPosition);
			Vector3 newObjectScreenPosition = new Vector3(pointerPosition.x, pointerPosition.y, objectScreenPosition.z);
			Vector3 newObjectPosition = eventCamera.ScreenToWorldPoint(newObjectScreenPosition);
			this.transform.position = new Vector3(newObjectPosition.x, originalPosition.y, newObjectPosition.z);
		}

		protected virtual void HandleDragStarted() {
			GameObject targetObject = (this.listener != null) ? this.listener : this.gameObject;
			targetObject.SendMessage("OnDragStarted", this, SendMessageOptions.DontRequireReceiver);
		}
		
		protected virtual void HandleDragUpdated() {
			GameObject targetObject = (this.listener != null) ? this.listener : this.gameObject;
			targetObject.SendMessage("OnDragUpdated", this, SendMessageOptions.DontRequireReceiver);
		}
 
		protected virtual void HandleDragEnded() {
			GameObject targetObject = (this.listener != null) ? this.listener : this.gameObject;
			targetObject.SendMessage("OnDragEnded", this, SendMessageOptions.DontRequireReceiver);
		}
	}
}
