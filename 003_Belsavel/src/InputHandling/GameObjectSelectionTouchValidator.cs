using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;

namespace Belsavel.InputHandling {
  public class GameObjectSelectionTouchValidator : TouchValidator {
    public GameObject selectedGameObject = null;

    /// <summary>
    /// Returns false when the selected object is anywhere under the point, true otherwise,
    /// including when nothing is selected or nothing is hit.
    /// </summary>
    public override bool IsTouchValid(Vector2 point) {
      List<RaycastResult> hitObjects = new List<RaycastResult>();
      // Setup an event for raycast to hit against anything.
      PointerEventData pointerEvent = new PointerEventData(EventSystem.current);
      pointerEvent.position = point;
      // Execute the raycast through out the event systems.
      EventSystem.current.RaycastAll(pointerEvent, hitObjects);
      // Check if the selected game object is hit.
      foreach (var hit in hitObjects) {
        if (hit.gameObject == selectedGameObject)
          return false;
      }
      return true;
    }
  }
}
