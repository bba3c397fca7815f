/*
 * Keeps exactly one of the two serialized objects active, depending on whether DeviceUtils reports
 * a portrait game orientation. Awake subscribes to the singleton orientation event and applies the
 * current state once. OnDestroy removes the handler so the event no longer holds this component.
 */
using UnityEngine;
using Belsavel.Core;

// Enables one of two GameObjects depending on device orientation. Useful for a complete change of UI layout in the new orientation.
namespace Belsavel.UI {
    public class DeviceOrientationGameObjectSwitcher : MonoBehaviour {
    
        [SerializeField]
        private GameObject         _landscapeObject;
        
        [SerializeField]
        private GameObject         _portraitObject;
    
        private void Awake() {
            Singleton<DeviceOrientationEventManager>.Instance.DeviceOrientationChanged += OnDeviceOrientationChanged;
            
            // Without this first call, both objects keep their scene state until an orientation
            // change event arrives.
            OnDeviceOrientationChanged();
        }
        
        private void OnDestroy() {
            Singleton<DeviceOrientationEventManager>.Instance.DeviceOrientationChanged -= OnDeviceOrientationChanged;
        }
        
        private void OnDeviceOrientationChanged() {
            if (DeviceUtils.IsGamePortraitOrientation()) {
                _portraitObject.SetActive(true);
                _landscapeObject.SetActive(false);
            } else {
                _portraitObject.SetActive(false);
                _landscapeObject.SetActive(true);
            }
        }
    
    }
}
