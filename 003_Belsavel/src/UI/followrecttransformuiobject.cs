/*
 * Pins a RectTransform to a target Transform's world position plus an offset on every LateUpdate.
 * It destroys its own GameObject once the target is null or inactive in the hierarchy, unless
 * DestroyIfTargetLost is cleared.
 */
using UnityEngine;

namespace Belsavel.UI {
    [RequireComponent(typeof(RectTransform))]
    public class FollowRectTransformUIObject : MonoBehaviour, IFollowUIObject {
        private RectTransform _rectTransform;
        
        [SerializeField]
        private Vector3 _offset = Vector3.zero;
        private bool _destroyIfTargetLost = true;
        
        public Transform TargetTransform { private get; set; }
        public Vector3 Offset {
            get { return _offset; }
            set {
                // Changing the offset moves the object immediately instead of waiting for the next
                // LateUpdate. Assigning the same value does nothing.
                if (value != _offset) {
                    _offset = value;
                    UpdatePosition();
                }
            }
        }
        public bool DestroyIfTargetLost {
            get { return _destroyIfTargetLost; }
            set { _destroyIfTargetLost = value; }
        }
        
        private RectTransform RectTransform {
            get {
                if (_rectTransform == null) {
                    _rectTransform = GetComponent<RectTransform>();
                }
                return _rectTransform;
            }
        }
        
        private void LateUpdate() {
            // Should be in late update to guarantee that the target and its view move first.
            UpdatePosition();
        }
        
        private void UpdatePosition() {
            // A target that was never assigned also counts as lost, so TargetTransform must be set
            // before the first LateUpdate. With destruction turned off, the object stays where it
            // last was.
            if (TargetTransform == null || !TargetTransform.gameObject.activeInHierarchy) {
                if (DestroyIfTargetLost) {
                    GameObject.Destroy(this.gameObject);
                }
            } else {
                RectTransform.position = TargetTransform.position + Offset;
            }
        }
    }
}
