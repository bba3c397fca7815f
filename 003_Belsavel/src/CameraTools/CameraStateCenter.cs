/*
 * Camera state that glides the camera until a chosen board point sits at screen center, then hands
 * control back to the state it came from. CenterBoardPosition computes the move and must run after
 * Start, which fetches the camera. Each OnFixedUpdateState call then advances a fixed fraction of
 * that move.
 */
using UnityEngine;

namespace Belsavel.CameraTools
{
    [RequireComponent(typeof(Camera))]
    public class CameraStateCenter : CameraStateBehaviour
    {
        private Camera attachedCamera;

        [Range(0.001f, 1f)]
        public float cameraCenterSpeed = 0.1f;

        private Vector3 _targetCameraPosition;
        private Vector3 _deltaMovementVector;
        private CameraState _previousCameraState;

        public CameraInputHandler cameraInputHandler;

        private void Start()
        {
            attachedCamera = gameObject.GetComponent<Camera>();

            if (cameraInputHandler == null)
            {
                Debug.LogError("CameraStateCenter: No CameraInputHandler found");
                return;
            }
        }

        public override CameraState GetStateID()
        {
            return CameraState.CenterPosition;
        }

        public override void OnEnterState()
        {
        }

        public override void OnExitState()
        {
        }

        public override void OnFixedUpdateState()
        {
            // Each step moves delta times cameraCenterSpeed. With a delta of length 10 and speed
            // 0.1, steps are 1 unit long and the camera snaps to the target on the tenth update.
            if ((_targetCameraPosition - transform.position).magnitude <= _deltaMovementVector.magnitude * cameraCenterSpeed)
            {
                transform.position = _targetCameraPosition;
                // Control returns through the CameraController on Camera.main, not one on this
                // object.
                Camera.main.GetComponent<CameraController>().ChangeState(_previousCameraState);
            }
            else
            {
                transform.position += _deltaMovementVector * cameraCenterSpeed;
            }
        }

        public void CenterBoardPosition(Vector3 targetPositionOnBoard, CameraState previousState)
        {
            Ray currentCameraRay = attachedCamera.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
            Vector3 currentPositionOnBoard;
            
            cameraInputHandler.Raycast(currentCameraRay, out currentPositionOnBoard);
            // The board point under viewport center is where the camera currently looks. Moving
            // the camera by the difference puts the target point there instead.
            _deltaMovementVector = targetPositionOnBoard - currentPositionOnBoard;
            _targetCameraPosition = transform.position + _deltaMovementVector;

            _previousCameraState = previousState;
        }
    }
}
