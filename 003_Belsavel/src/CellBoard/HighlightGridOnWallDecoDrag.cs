/*
 * Drives wall decoration slot highlighting from the static wall-deco events. Awake builds one
 * GridHighlight per wall grid (X and Z) and subscribes. Drag, rotation and entering edit mode each
 * recompute the highlight for the moved object on its wall's grid while clearing the other grid,
 * and leaving edit mode clears both.
 */
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.CellBoard
{
    /// <summary>
    /// Highlights the destination grid slots when an object is moved or dragged
    /// Slot is highlighted as green when it is placeable
    /// Slot is highlighted as red when it is not placeable
    /// </summary>
    [RequireComponent(typeof(WallDecoGrid))]
    public class HighlightGridOnWallDecoDrag : MonoBehaviour
    {
        GridHighlight _gridHighlightX;
        GridHighlight _gridHighlightZ;

        void Awake()
        {
            var grid = this.GetRequiredComponent<WallDecoGrid>();
            _gridHighlightX = new GridHighlight(grid.XGrid);
            _gridHighlightZ = new GridHighlight(grid.ZGrid);

            // The events are static, so the subscriptions made here must be undone in OnDestroy or
            // they would outlive this component.
            AttachEvents();
        }

        void OnDestroy()
        {
            DetachEvents();
        }

        void AttachEvents()
        {
            WallDecoEventManager.OnWallDecoDragUpdated += HandleDragUpdated;
            WallDecoEventManager.OnWallDecoRotated += HandleRotationUpdated;
            WallDecoEventManager.OnDidEnterWallDecoEditMode += HandleOnDidEnterEditMode;
            WallDecoEventManager.OnDidLeaveWallDecoEditMode += HandleOnDidLeaveEditMode;
        }

        void DetachEvents()
        {
            WallDecoEventManager.OnWallDecoDragUpdated -= HandleDragUpdated;
            WallDecoEventManager.OnWallDecoRotated -= HandleRotationUpdated;
            WallDecoEventManager.OnDidEnterWallDecoEditMode -= HandleOnDidEnterEditMode;
            WallDecoEventManager.OnDidLeaveWallDecoEditMode -= HandleOnDidLeaveEditMode;
        }

        public void HandleRotationUpdated(IGridObject gridObject, Quaternion rotation)
        {                                    
            // Rotation can change which slots the object covers, so the highlight is recomputed;
            // the angle itself is not used.
            HighlightGridSlot(gridObject);            
        }

        public void HandleDragUpdated(IGridObject gridObject, Vector3 position)
        {                        
            HighlightGridSlot(gridObject);
        }

        public void HandleOnDidEnterEditMode(IGridObject gridObject)
        {
            HighlightGridSlot(gridObject);
        }

        public void HandleOnDidLeaveEditMode(IGridObject gridObject)
        {
            _gridHighlightX.ClearAllHighlights();
            _gridHighlightZ.ClearAllHighlights();
        }
        
        private void HighlightGridSlot(IGridObject gridObject)
        {
            // Chooses the grid from the object's wall. Only X picks the X grid, so any other
            // orientation goes to Z.
            var wallOrientaion = WallDecoGrid.GetWallOrientation(gridObject);
            if (wallOrientaion == WallOrientation.X)
            {
                _gridHighlightX.HighlightGridSlot(gridObject);
                // Clearing the other grid removes a stale highlight left when the object moves
                // from one wall to the other.
                _gridHighlightZ.ClearAllHighlights();
            }
            else // WallOrientation.Z
            {
                _gridHighlightZ.HighlightGridSlot(gridObject);
                _gridHighlightX.ClearAllHighlights();
            }
        }
    }
}
