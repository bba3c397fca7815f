using UnityEngine;

namespace Belsavel.Core {

    /// <summary>
    /// Keeps the object turned the way its camera looks (the main camera until SetCamera gives
    /// another one), so it is seen face on.
    /// </summary>
    public class Billboard : MonoBehaviour, IBillboard {
        Camera _camera;

        public void SetCamera(Camera camera) {
            _camera = camera;
            UpdateBillboard();
        }

        void OnEnable() {
            if (_camera == null) {
                _camera = Camera.main;
            }
            BillboardManager.Instance.RegisterBillboard(this);
        }

        void OnDisable() {
            BillboardManager.Instance.UnregisterBillboard(this);
        }

        public void UpdateBillboard() {
            if (_camera == null || !gameObject.activeInHierarchy) {
                return;
            }
            transform.rotation = _camera.transform.rotation;
        }
    }
}
