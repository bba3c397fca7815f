/*
 * Turns pointer presses on a collider into selection requests for SelectionManager. Each press
 * goes through a TouchCoordinator shared by every SelectableObject: a press is registered on
 * pointer down and released on pointer up or on disable. Only a release that was not a drag
 * selects the target, while starting a drag on an unselected target clears the current selection.
 * The target is listener when set, otherwise this object.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Belsavel.InputHandling;

namespace Belsavel.InputHandling
{
    [RequireComponent(typeof(Collider))]
    public class SelectableObject : MonoBehaviour, IPointerDownHandler, IBeginDragHandler, IDragHandler, IPointerUpHandler
    {
        /// <summary>
        /// Static, so all SelectableObject instances share one coordinator; TappableObject keeps
        /// its own.
        /// </summary>
        private static TouchCoordinator _touchCoordinator = new TouchCoordinator();

        public GameObject listener;
        
        public void OnPointerDown(PointerEventData eventData)
        {
            var targetObject = (listener != null) ? listener : gameObject;

            if (!_touchCoordinator.IsTouchDownAllowed(targetObject))
            {
                return;
            }

            _touchCoordinator.OnTouchDown(targetObject);
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            var targetObject = (listener != null) ? listener : gameObject;

            // Dragging an object that is not selected deselects the current selection.
            if (!SelectionManager.Instance.IsSelected(targetObject))
            {
                SelectionManager.Instance.Deselect();
            }
        }

        public void OnDrag(PointerEventData eventData)
        {

        }

        public void OnPointerUp(PointerEventData eventData)
        {
            var targetObject = (listener != null) ? listener : gameObject;

            if (!_touchCoordinator.IsTouchUpAllowed(targetObject))
            {
                return;
            }

            _touchCoordinator.OnTouchUp(targetObject);

            // A drag release still frees the touch above but never selects.
            if (eventData.dragging)
                return;

            SelectionManager.Instance.SelectObject(targetObject);
        }

        private void OnDisable()
        {
            // A disabled object gets no pointer up, so the touch it took is released here.
            var targetObject = (listener != null) ? listener : gameObject;

            if (_touchCoordinator.IsTouchUpAllowed(targetObject))
            {
                _touchCoordinator.OnTouchUp(targetObject);
            }
        }
    }
}
