/*
 * Keeps a UI element over the screen projection of a world position. Each LateUpdate it maps that
 * position through Camera.main onto the plane of the parent Canvas and adds an offset. If no
 * parent Canvas with a RectTransform is found, it asserts and destroys itself.
 */
using UnityEngine;

namespace Belsavel.UI {
    public class FollowWorldPositionUIObject : MonoBehaviour {
        [SerializeField]
        private Vector3             _offset;
        private Canvas              _uiCanvas;
        private RectTransform       _canvasRect;
        
        public Vector3 WorldPosition { private get; set; }
        public Vector3 Offset {
            get { return _offset; }
            set { _offset = value; }
        }

        private void Start() {
            AssignUICanvas();
        }
        
        private void LateUpdate() {
            // The lookup repeats until a Canvas is found, which covers objects placed under a
            // Canvas after Start.
            AssignUICanvas();
            
            // Should be in late update to guarantee that the world object moves first.
            
            if (_uiCanvas == null || _canvasRect == null) {
                D8.Assert(_uiCanvas != null, "This FollowWorldPositionUIObject is not set as a child of a Canvas! " +
                                             "Destroying this object.");
                D8.Assert(_canvasRect != null, "This Canvas does not have a proper RectTransform! Destroying this object.");
                GameObject.Destroy(this.gameObject);
                return;
            }
            
            // Move to proper screen position
            Vector2 viewportPoint = RectTransformUtility.WorldToScreenPoint(Camera.main, WorldPosition);
            Vector3 point;
            // Passing the canvas camera lets camera-space and world-space canvases map correctly.
            // If the screen point cannot be mapped, the position is left unchanged for this frame.
            if (RectTransformUtility.ScreenPointToWorldPointInRectangle(_canvasRect, viewportPoint, _uiCanvas.worldCamera, out point)) {
                transform.position = point + _offset;
            }
        }
        
        private void AssignUICanvas() {
            if (_uiCanvas == null) {
                _uiCanvas = GetComponentInParent<Canvas>();
                if (_uiCanvas != null) {
                    _canvasRect = _uiCanvas.transform as RectTransform;
                }
            }
        }
    }
}
