/*
 * Turns an object about the vertical axis in snapped 90-degree steps, started by the arrow keys or
 * RotateObject and animated in Update. If a child named Pivot exists, the animation turns the
 * pivot, and at the end the final angle moves onto the root while the pivot resets. A listener, or
 * the object itself, then gets OnObjectRotated.
 */
using UnityEngine;

namespace Belsavel.InputHandling {
  public class RotatableObject : MonoBehaviour {
    const string kPivotName = "Pivot";

    public GameObject listener = null;
    public float rotateSpeed = 7.0f;
    public AnimationCurve rotateCurve = AnimationCurve.EaseInOut(0, 0, 1, 1);

    protected bool _rotating = false;
    protected float _startAngle = 0.0f;
    protected float _targetAngle = 0.0f;
    protected float _lerp = 0.0f;

    Transform _rotationPivot = null;

    void Start() {
      _rotationPivot = transform.Find(kPivotName);
    }

    protected void Update() {
      // Rotate the object by keyboard input.
      if (Input.GetKeyDown(KeyCode.RightArrow))
        RotateObject();
      else if (Input.GetKeyDown(KeyCode.LeftArrow))
        RotateObject(-90.0f);

      // Animate the object rotation.
      if (_rotating) {
        _lerp = Mathf.Clamp(_lerp + Time.deltaTime * rotateSpeed, 0.0f, 1.0f);
        // LerpAngle takes the short way across 0/360, and the curve eases the linear progress,
        // which reaches 1 after about 1/7 second at speed 7.
        float angle = Mathf.LerpAngle(_startAngle, _targetAngle, rotateCurve.Evaluate(_lerp));
        if (_rotationPivot != null)
          _rotationPivot.rotation = Quaternion.Euler(0.0f, angle, 0.0f);
        else
          transform.rotation = Quaternion.Euler(0.0f, angle, 0.0f);
        // Make sure the rotation is assigned to dest.
        if (_lerp >= 1.0f) {
          _rotating = false;
          if (_rotationPivot != null) {
            transform.rotation = Quaternion.Euler(0.0f, _targetAngle, 0.0f);
            _rotationPivot.localRotation = Quaternion.identity;
          }
          NotifyListener();
        }
      }
    }

    public void RotateObject(float angle = 90.0f) {
      // A request made mid-turn is dropped, not queued.
      if (_rotating) return;
      _lerp = 0.0f;
      _rotating = true;
      _startAngle = gameObject.transform.rotation.eulerAngles.y;
      // The result is rounded to a multiple of 90, which clears drift: for example, a start of 85
      // plus 90 gives 175/90 ≈ 1.94, which rounds to 2, so the target is 180.
      _targetAngle = (int)(Mathf.Round((_startAngle + angle) / 90.0f) * 90.0f);
    }

    protected void SnapToTarget() {
      if (_rotating) {
        _rotating = false;
        // As at the end of the animation, the final turn goes onto the root and the pivot is reset.
        transform.rotation = Quaternion.Euler(0.0f, _targetAngle, 0.0f);
        if (_rotationPivot != null)
          _rotationPivot.localRotation = Quaternion.identity;
        NotifyListener();
      }
    }

    protected void NotifyListener() {
      GameObject obj = listener ?? gameObject;
      obj.SendMessage("OnObjectRotated", this, SendMessageOptions.DontRequireReceiver);
    }
  }
}
