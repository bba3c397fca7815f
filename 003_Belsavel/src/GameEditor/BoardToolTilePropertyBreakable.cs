/*
 * Editor brush that paints or stacks tiles with a breakable-style primary property of one color.
 * Each touch move on a slot either increments the property already there or replaces the slot's
 * content with a new tile of count 1.
 */
using UnityEngine;
using Belsavel.Game;
using Belsavel.Puzzle;

namespace Belsavel.GameEditor {
	public class BoardToolTilePropertyBreakable : IBoardTool {

		/// <summary>
		/// The color and property type are kept as ints and cast back to Tile.Color and
		/// TilePrimaryPropertyType when a tile is built.
		/// </summary>
		private int _initialColor;
		private int _propertyType;

		public BoardToolTilePropertyBreakable(int color, int propertyType) 
		{
			_initialColor = color;
			_propertyType = propertyType;
		}

		public void TouchMovedOnSlot(EditorTileSlot slot, IPuzzleBoard board)
		{
			TilePrimaryPropertyBreakable breakable = null;
			// Reuse needs the tile's property type and color to both match. A slot holding another
			// color or type is overwritten.
			if(slot.TileObject != null && (int)slot.TileObject.PrimaryProperty.PropertyType() == _propertyType && (int)slot.TileObject.TileColor == _initialColor)
			{
				breakable = slot.TileObject.PrimaryPropertyForType<TilePrimaryPropertyBreakable>();
			}

			if(breakable == null) 
			{
				// The slot is cleared before the factory builds the replacement tile for it.
				slot.ResetTileSlotByOverwrite();

				TilePrimaryPropertyBreakableMessage message = new TilePrimaryPropertyBreakableMessage();
				message.count = 1;
				message.color = (Tile.Color)_initialColor;
				AppTileMessage appTileMessage = new AppTileMessage();
				appTileMessage.primary.SetProperty((TilePrimaryPropertyType)_propertyType, message);

				Tile tile = (Tile)board.TileFactory.MakeTileForSlot(appTileMessage, slot);
				tile.SetupTileObject(board.WorldPositionFromGamePosition(slot.X, slot.Y), slot, true);
			}
			else
			{
				// Dragging over the same slot again raises its count instead of creating a new
				// tile.
				breakable.IncrementCount();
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
