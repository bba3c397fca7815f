/*
 * Editor brush for Vortex tiles with a set count, color and tile slot property. A touch move
 * either adds to a matching vortex already on the slot or overwrites the slot with a new one.
 * After any change the tile object is set up again at its world position.
 */
using UnityEngine;
using Belsavel.Game;
using Belsavel.Core.Utils;
using Belsavel.GameEditor;
using Belsavel.Puzzle;

namespace Belsavel.GameEditor {
	public class BoardToolTilePropertyVortex : IBoardTool {
		
		private int _count;
		private int _color;
		private int _tileSlotProperty;
		
		public BoardToolTilePropertyVortex(int count, int color, int tileSlotProperty) 
		{
			_count = count;
			_color = color;
			_tileSlotProperty = tileSlotProperty;
		}
		
		public void TouchMovedOnSlot(EditorTileSlot slot, IPuzzleBoard board)
		{
			TilePrimaryPropertyVortex vortex = null;
			// A match needs a Vortex primary property whose message color equals _color.
			// _tileSlotProperty is not compared, so a same-color vortex keeps its own slot
			// property.
			if(slot.TileObject != null && slot.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Vortex)
			{
				//look for an already existent vortex special of the same color.
				TilePrimaryPropertyVortex propertyVortex = slot.TileObject.PrimaryPropertyForType<TilePrimaryPropertyVortex>();
				if(propertyVortex != null && (int)propertyVortex.message.color == _color)
				{
					vortex = slot.TileObject.PrimaryPropertyForType<TilePrimaryPropertyVortex>();
				}
			}
			
			if(vortex == null) 
			{
				slot.ResetTileSlotByOverwrite();
				
				TilePrimaryPropertyVortexMessage message = new TilePrimaryPropertyVortexMessage();
				// A new vortex starts at the count given to the constructor, not at 1.
				message.count = _count;
				message.color = (Tile.Color)_color;
				message.tileSlotPropertyType = (TileSlotPropertyType)_tileSlotProperty;
				AppTileMessage appTileMessage = new AppTileMessage();
				appTileMessage.primary.SetProperty(TilePrimaryPropertyType.Vortex, message);
				
				Tile tile = (Tile)board.TileFactory.MakeTileForSlot(appTileMessage, slot);
				tile.SetupTileObject(board.WorldPositionFromGamePosition(slot.X, slot.Y), slot, true);
			}
			else
			{
				vortex.IncrementCount();
				// The existing tile behaviour is removed or pooled and the tile set up again, so
				// it rebuilds after the count changes.
				slot.TileObject.tileBehaviour.DestroyOrAddToObjectPool();
				slot.TileObject.SetupTileObject(board.WorldPositionFromGamePosition(slot.X, slot.Y), slot, true);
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
