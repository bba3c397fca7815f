using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;

// This class adapts standard `IPointerDownHandler` events into a different event
// pattern for a "hold" style. It requires the object to remain down for a specific time
// not being a drag event, after which it will perform the onBeginHold event.
namespace Belsavel.UI {
    public class HoldHandler : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler {
        public float        HoldDelay { private get; set; }
        public IHoldHandler Listener { private get; set; }

        private bool _isHolding;
        
        public void OnPointerDown(PointerEventData eventData) {
            // Each press starts a fresh wait; a hold begins only if neither drag nor release
            // arrives within HoldDelay seconds.
            _isHolding = false;
            StartCoroutine(StartHoldAfterDelay());
        }

        public void OnDrag(PointerEventData eventData) {
            CancelHold();
        }

        public void OnPointerUp(PointerEventData eventData) {
            CancelHold();
        }

        private void StartHold() {
            _isHolding = true;
            if (Listener != null) {
                Listener.OnBeginHold();
            }
        }

        private void CancelHold() {
            // Stops the pending delay so a short press or a drag never begins a hold; this also
            // stops any other coroutine on this component.
            StopAllCoroutines();
            // OnEndHold is sent only when a hold actually began, so begin and end calls always
            // come in pairs.
            if (_isHolding) {
                _isHolding = false;
                if (Listener != null) {
                    Listener.OnEndHold();
                }
            }
        }

        private IEnumerator StartHoldAfterDelay() {
            yield return new WaitForSeconds(HoldDelay);
            StartHold();
        }
    }
}
