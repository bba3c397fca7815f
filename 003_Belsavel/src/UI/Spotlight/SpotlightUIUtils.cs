/*
 * Places a UI rect over a world object as a camera sees it. The object's first child collider
 * gives the bounds, or a 1×1 box at its position when there is none. The bounds center is mapped
 * through screen space into the UI camera's world space, and the rect is reparented to the canvas,
 * placed there with zero local depth, and anchored to cover the share of the canvas that the
 * bounds cover on screen.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.UI.Spotlight
{
  public static class SpotlightUIUtils
  {
    private static Vector3 CameraToCameraPoint (Camera camera1, Camera camera2, Vector3 position)
    {
      var screenPoint = camera1.WorldToScreenPoint(position);
      var worldPoint = camera2.ScreenToWorldPoint(screenPoint);
      return worldPoint;
    }

    public static void MatchWorldObjectOnCanvas (GameObject worldObject, Camera objectCamera, RectTransform uiObjectTransform, Canvas uiCanvas)
    {
      var spotlightImageCollider = worldObject.GetComponentInChildren<Collider>();
      var bounds = (spotlightImageCollider != null)
        ? spotlightImageCollider.bounds
        : new Bounds(worldObject.transform.position, new Vector3 (1, 1));

      var spotlightImageCenter = bounds.center;

      // Calculate the spotlight image point
      var spotlightImagePoint = CameraToCameraPoint(objectCamera, uiCanvas.worldCamera, spotlightImageCenter);

      // Move the spotlight image to the UI canvas
      var screenRect = bounds.GetScreenRect(objectCamera);
      var canvasRect = uiCanvas.GetScreenRect();

      // Example: a 1920-wide canvas and a 480-wide screen rect give 0.75, so the anchors run from
      // 0.375 to 0.625, a band a quarter of the canvas wide.
      var screenXToCanvasX = (canvasRect.width - screenRect.width) / canvasRect.width;
      var screenYToCanvasY = (canvasRect.height - screenRect.height) / canvasRect.height;

      var minAnchor = new Vector2(screenXToCanvasX / 2, screenYToCanvasY / 2);
      var maxAnchor = new Vector2(1 - minAnchor.x, 1 - minAnchor.y);

      uiObjectTransform.SetParent (uiCanvas.transform, false);
      uiObjectTransform.SetAnchor(Anchor.Center, true);

      uiObjectTransform.position = spotlightImagePoint;
      uiObjectTransform.localPosition = uiObjectTransform.localPosition.SetZ(0);

      uiObjectTransform.anchorMin = minAnchor;
      uiObjectTransform.anchorMax = maxAnchor;
    }
  }
}
