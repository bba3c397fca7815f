/*
 * Tracks which slots of one grid are highlighted, and colors the slots an object would occupy
 * green when its placement is valid and red otherwise. Each HighlightGridSlot call replaces the
 * previous highlight set, and ClearAllHighlights resets every slot the set still holds.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.CellBoard
{
    /// <summary>
    /// Class encapsulating logic to highlight a grid slot
    /// </summary>
    public class GridHighlight
    {
        private HashSet<IGridSlot> _highlightedSlots;
        private IGrid _grid;

        public GridHighlight(IGrid grid)
        {
            _grid = grid;
            _highlightedSlots = new HashSet<IGridSlot>();
        }

        public void ClearAllHighlights()
        {
            // UnhighlightSlot does not touch the set, so iterating it here is allowed; the set is
            // emptied only afterwards.
            foreach (IGridSlot slot in _highlightedSlots)
            {
                UnhighlightSlot(slot);
            }
            _highlightedSlots.Clear();
        }

        public void HighlightGridSlot(IGridObject gridObject)
        {
            var slotsToHighlight = _grid.GetSlotsOccupiedByObject(gridObject);
            var isPlacementValid = _grid.IsObjectPlacementValid(gridObject);
            // Snapshot of the old set. Slots the object still covers are removed from it below, so
            // only slots it left get unhighlighted, while covered ones are just recolored.
            var slotsToUnhighlight = new HashSet<IGridSlot>(_highlightedSlots);
            _highlightedSlots.Clear();
            Color currHighlightColor = Color.green;
            if (!isPlacementValid)
            {
                currHighlightColor = Color.red;
            }

            foreach (IGridSlot slot in slotsToHighlight)
            {
                HighlightSlot(slot, currHighlightColor);                
                slotsToUnhighlight.Remove(slot);
            }

            foreach (IGridSlot slot in slotsToUnhighlight)
            {
                UnhighlightSlot(slot);
            }
        }

        private void HighlightSlot(IGridSlot slot, Color color)
        {
            // Update highlighted slots
            _highlightedSlots.Add(slot);
            slot.Highlight(color);
        }

        private void UnhighlightSlot(IGridSlot slot)
        {
            slot.Unhighlight();
        }
    }
}
