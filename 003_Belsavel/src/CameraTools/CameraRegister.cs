/*
 * Registers the attached camera with CameraUtils under a name and type on Awake, and unregisters
 * it on destroy.
 */
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.CameraTools
{
	[RequireComponent(typeof(Camera))]
	public class CameraRegister : MonoBehaviour {
		[SerializeField]
		private string _cameraName = "Default";
		[SerializeField]
		private CameraUtils.CameraType _cameraType;
		private bool _registered = false;

		private void Awake() {
			// An empty name skips registration, and the unset flag then keeps OnDestroy from
			// unregistering.
			if (string.IsNullOrEmpty(_cameraName)) {
				return;
			}

			var camera = gameObject.GetRequiredComponent<Camera>();
			CameraUtils.RegisterCamera(_cameraName, _cameraType, camera);
			_registered = true;
		}

		private void OnDestroy() {
			if (_registered) {
				CameraUtils.UnregisterCamera(_cameraName, _cameraType);
			}
		}
		
	}
}
