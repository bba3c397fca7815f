/*
 * Reports the left mouse button and cursor position through the touch-handler interface as a
 * single finger, so TouchCount is 1 while held.
 */
using UnityEngine;

namespace Belsavel.InputHandling {
  public class EditorTouchHandler : ITouchHandler {
    public bool IsTouchDown { get { return Input.GetMouseButtonDown(0); } }
    public bool IsTouchUp { get { return Input.GetMouseButtonUp(0); } }
    public bool IsTouching { get { return Input.GetMouseButton(0); } }
    public int TouchCount { get { return IsTouching ? 1 : 0; } }
    public Vector2 TouchPosition { get { return Input.mousePosition; } }
  }
}
