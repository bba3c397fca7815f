/*
 * Turns its object so its forward axis points along a fixed serialized direction, and
 * BillboardManager decides when that happens. It registers in Awake when auto-registration is on
 * and again in every OnEnable, relying on the manager's set to ignore repeats, and it unregisters
 * on disable and destroy.
 */
using UnityEngine;

namespace Belsavel.Core {

    public class FaceDirection : MonoBehaviour, IBillboard {
        [SerializeField]
        Vector3 _direction;

        [SerializeField]
        bool _autoRegister = true;
        public bool AutoRegister { get { return _autoRegister; } }

        Camera  _mainCamera;

        public Vector3 Direction { get; set; }

        void Awake() {
            if(AutoRegister) {
                BillboardManager.Instance.RegisterBillboard(this);
            }
        }

        void Start() {
            if(!AutoRegister) {
                UpdateBillboard();
            }
        }

        void OnEnable() {
            BillboardManager.Instance.RegisterBillboard(this);
            _mainCamera = Camera.main;
        }

        void OnDisable() {
            BillboardManager.Instance.UnregisterBillboard(this);
        }

        void OnDestroy() {
            BillboardManager.Instance.UnregisterBillboard(this);
        }

        public void UpdateBillboard() {
            if (gameObject == null) {
                return;
            }

            // Skips the update if no main camera was found on enable or if the object is inactive
            // in the hierarchy.
            if (_mainCamera == null || !gameObject.activeInHierarchy) {
                return;
            }

            // Looking at a point offset by _direction from the object aims the forward axis along
            // _direction, wherever the object sits.
            var copyPosition = transform.position + _direction;
            transform.LookAt(copyPosition);
        }

        void RegisterNow() {
            BillboardManager.Instance.RegisterBillboard(this);
        }

        void UnregisterNow() {
            BillboardManager.Instance.UnregisterBillboard(this);
        }
}
}
