/*
 * Editor brush that sets the slot type of each slot the touch moves over. The type is fixed when
 * the tool is built, and lifting the touch does nothing.
 */
using UnityEngine;
using Belsavel.Game;
using Belsavel.Puzzle;

namespace Belsavel.GameEditor {
	public class BoardToolTileSlotType : IBoardTool {
		
		private TileSlot.Type _type;
		
		public BoardToolTileSlotType(TileSlot.Type type_)
		{
			_type = type_;
		}
		
		public void TouchMovedOnSlot(EditorTileSlot slot, IPuzzleBoard board)
		{
			// The type is written again on every pass over the slot.
			slot.SlotType = _type;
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
