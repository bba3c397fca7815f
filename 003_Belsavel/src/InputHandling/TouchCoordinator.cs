/*
 * Lets only one object own a touch at a time. A touch-down is allowed only when nothing holds the
 * touch and more than 0.2 seconds have passed since the last release. A touch-up is allowed only
 * from the object that took the touch.
 */
using UnityEngine;

namespace Belsavel.InputHandling {
  public class TouchCoordinator {
    const float kTouchPauseTime = 0.2f;

    GameObject _lastTouchedObject;
    float _lastTouchUpTime;

    public bool IsTouchDownAllowed(GameObject touchedObject) {
      return _lastTouchedObject == null && (Time.time - _lastTouchUpTime) > kTouchPauseTime;
    }

    public bool IsTouchUpAllowed(GameObject touchedObject) {
      return _lastTouchedObject == touchedObject;
    }

    public void OnTouchDown(GameObject touchedObject) {
      _lastTouchedObject = touchedObject;
    }

    public void OnTouchUp(GameObject touchedObject) {
      _lastTouchUpTime = Time.time;
      _lastTouchedObject = null;
    }
  }
}
