/*
 * Editor brush that turns a slot into a Morph tile of the chosen color. It builds the tile through
 * the board's tile factory and places it at the slot's world position.
 */
using UnityEngine;
using Belsavel.Game;
using Belsavel.GameEditor;
using Belsavel.Puzzle;

namespace Belsavel.GameEditor {
public class BoardToolTilePropertyMorph : IBoardTool {

		private int _color;

		public BoardToolTilePropertyMorph(int color) 
		{
			_color = color;
		}

		public void TouchMovedOnSlot(EditorTileSlot slot, IPuzzleBoard board)
		{
			// A slot that already holds a Morph tile of this color is left as is, so repeated
			// passes change nothing.
			bool shouldMakeMorph = true;
			if(slot.TileObject != null && slot.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Morph 
			   && (int)slot.TileObject.TileColor == _color)
			{
				shouldMakeMorph = false;
			}

			if(shouldMakeMorph)
			{
				// Any other content, including a Morph of another color, is cleared first.
				slot.ResetTileSlotByOverwrite();

				TilePrimaryPropertyMorphMessage message = new TilePrimaryPropertyMorphMessage();
				message.color = _color;
				AppTileMessage appTileMessage = new AppTileMessage();
				appTileMessage.primary.SetProperty(TilePrimaryPropertyType.Morph, message);

				Tile tile = (Tile)board.TileFactory.MakeTileForSlot(appTileMessage, slot);
				tile.SetupTileObject(board.WorldPositionFromGamePosition(slot.X, slot.Y), slot, true);
			}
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
