/*
 * Editor brush that marks each slot the touch moves over as DontSpread. Lifting the touch does
 * nothing.
 */
using UnityEngine;
using Belsavel.Puzzle;

namespace Belsavel.GameEditor {
	public class BoardToolTileSlotDontSpread : IBoardTool {

		public BoardToolTileSlotDontSpread(){}
		
		public void TouchMovedOnSlot(EditorTileSlot slot, IPuzzleBoard board)
		{
			slot.DontSpread = true;
		}
		
		
		public void TouchUpOnSlot(EditorTileSlot slot, IPuzzleBoard board)
		{
		}
		
		
		public bool UpdatesOnTouchUp()
		{
			return false;
		}
	}
}
