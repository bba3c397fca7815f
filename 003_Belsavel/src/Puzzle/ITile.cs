namespace Belsavel.Puzzle
{
	// This is the base interface a tile should have.  There should be different tile classes that implement
	// this interface.  For example, you may want a BasicTile class.  Or you may have a different type of tile
	// that issues damage to associated neighbors.  There may also be 3d tiles and 2d tiles.
	
	public interface ITile
	{
		/// <summary>
		/// These coordinates live on the tile itself. They equal ITileSlot X and Y only if they are
		/// kept in step.
		/// </summary>
		int SlotX { get; set; }
		int SlotY { get; set; }
	}
}
