using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.InputHandling
{
    /// <summary>
    /// Rejects a touch when the assigned canvas raycaster reports any hit at that screen point, so
    /// world objects ignore touches landing on interface elements.
    /// </summary>
    public class GraphicRaycasterTouchValidator : TouchValidator
    {
        // GraphicRaycaster to use for checking canvas raycast results.
        public UnityEngine.UI.GraphicRaycaster ignoreRaycaster;

        public override bool IsTouchValid(Vector2 point)
        {
            // No raycaster assigned. Graphic raycaster cannot be used.
            if (ignoreRaycaster == null)
            {
                return true;
            }
            
            // Do a graphic raycast only.
            var eventData = new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current);
            eventData.position = point;
            List<UnityEngine.EventSystems.RaycastResult> canvasObjects = new List<UnityEngine.EventSystems.RaycastResult>();
            ignoreRaycaster.Raycast(eventData, canvasObjects);

            // If a canvas object was hit at this touch position.
            if (canvasObjects.Count > 0)
            {
                return false;
            }
            
            return true;
        }
    }
    
}
