/*
 * Camera state used while dragging: touches near the screen edges build a scroll vector, which is
 * fed to the starting camera state after a short delay. The starting state still runs its own
 * fixed update every step, so this state only adds edge scrolling on top of it.
 */
using UnityEngine;

namespace Belsavel.CameraTools
{
    public class CameraStateDragItem : CameraStateBehaviour
    {
        [HideInInspector]
        private Camera _attachedCamera;

        [Range(0.001f, 1f)]
        public float edgeMovementMagnitude = 0.06f;

        [Range(0.001f, 1f)]
        public float scrollEdgeRatio = 0.15f;

        [Range(0.001f, 1f)]
        public float scrollEdgeDelay = 0.3f;

        private Vector2 _lastTouchPosition;
        private CameraStateBehaviour _freeMotion;
        private float _scrollEdgeTime;
        private Vector3 _lastMovementVector = Vector3.zero;

        void Awake()
        {
            _attachedCamera = GetComponent<Camera>();
            // Needs a Camera and a CameraController on this object; the starting state is fetched
            // once here.
            _freeMotion = _attachedCamera.GetComponent<CameraController>().GetStartingState();
        }

        public override CameraState GetStateID()
        {
            return CameraState.DragScroll;
        }

        public override void OnEnterState()
        {
            _scrollEdgeTime = 0;
        }

        public override void OnExitState()
        {
        }

        public override void UpdateTouchPosition(Vector2 touchPosition)
        {
            // An unchanged touch keeps the previous vector, so holding still at an edge keeps
            // scrolling.
            if (touchPosition == _lastTouchPosition)
                return;

            _lastTouchPosition = touchPosition;
            float scrollEdgeX = scrollEdgeRatio * Screen.width;
            float minX = scrollEdgeX;
            float maxX = Screen.width - minX;
            // Both edge bands are sized from Screen.width. With a width of 1000 and a ratio of
            // 0.15, each band is 150 pixels.
            float scrollEdgeY = scrollEdgeRatio * Screen.width;
            float maxY = Screen.height - scrollEdgeY;
            _lastMovementVector = Vector3.zero;

            if (touchPosition.x < minX)
            {
                // Speed grows with depth into the band: a touch at x = 50 gives (150 - 50) * 0.06
                // = 6, which is then scaled by deltaTime.
                float edgeMagnitude = Mathf.Max(0f, minX - touchPosition.x) * edgeMovementMagnitude;
                _lastMovementVector += -_attachedCamera.transform.right * Time.deltaTime * edgeMagnitude;
            }

            if (touchPosition.x > maxX)
            {
                float edgeMagnitude = Mathf.Max(0f, touchPosition.x - maxX) * edgeMovementMagnitude;
                _lastMovementVector += _attachedCamera.transform.right * Time.deltaTime * edgeMagnitude;
            }

            if (touchPosition.y < scrollEdgeY)
            {
                float edgeMagnitude = Mathf.Max(0f, scrollEdgeY - touchPosition.y) * edgeMovementMagnitude;
                // The top and bottom edges move along world forward plus world right, not along
                // camera axes.
                _lastMovementVector += Vector3.forward * Time.deltaTime * edgeMagnitude + Vector3.right * Time.deltaTime * edgeMagnitude;
            }

            if (touchPosition.y > maxY)
            {
                float edgeMagnitude = Mathf.Max(0f, touchPosition.y - maxY) * edgeMovementMagnitude;
                _lastMovementVector += -Vector3.forward * Time.deltaTime * edgeMagnitude + -Vector3.right * Time.deltaTime * edgeMagnitude;
            }
        }

        public override void OnFixedUpdateState()
        {
            _freeMotion.OnFixedUpdateState();

            if (_lastMovementVector == Vector3.zero)
            {
                _scrollEdgeTime = 0f;
                return;
            }

            // Movement waits until the vector has stayed nonzero for scrollEdgeDelay seconds of
            // accumulated deltaTime. Any zero vector resets the wait.
            if (_scrollEdgeTime < scrollEdgeDelay)
            {
                _scrollEdgeTime += Time.deltaTime;
                return;
            }

            _freeMotion.MoveCameraTarget(_lastMovementVector);
        }
    }
}
