using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// Keeps a UI object over a world-space target: each frame the target's position is projected
    /// through the main camera onto this object's canvas.
    /// </summary>
    public class FollowTransformUIObject : MonoBehaviour, IFollowUIObject
    {
        [SerializeField]
        private Vector3 _offset = Vector3.zero;

        private bool _destroyIfTargetLost = true;
        private Canvas _canvas;

        public Transform TargetTransform { private get; set; }

        public Vector3 Offset
        {
            set { _offset = value; }
        }

        public bool DestroyIfTargetLost
        {
            set { _destroyIfTargetLost = value; }
        }

        private void LateUpdate()
        {
            // Late, so the target has moved this frame before it is followed. A destroyed target takes its follower
            // with it; one merely hidden does so only when asked.
            if (TargetTransform == null || !TargetTransform.gameObject.activeInHierarchy)
            {
                if (_destroyIfTargetLost || TargetTransform == null)
                {
                    Destroy(gameObject);
                }
                return;
            }

            if (_canvas == null)
            {
                _canvas = GetComponentInParent<Canvas>();
            }
            var canvasRect = _canvas != null ? _canvas.transform as RectTransform : null;
            if (canvasRect == null)
            {
                transform.position = TargetTransform.position + _offset;
                return;
            }

            Vector2 screenPoint = RectTransformUtility.WorldToScreenPoint(Camera.main, TargetTransform.position);
            Vector3 worldPoint;
            if (RectTransformUtility.ScreenPointToWorldPointInRectangle(canvasRect, screenPoint, _canvas.worldCamera, out worldPoint))
            {
                transform.position = worldPoint + _offset;
            }
        }
    }
}
