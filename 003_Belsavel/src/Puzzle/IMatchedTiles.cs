/*
 * Matched slots are kept in a HashSet, so a slot appears at most once until Reset.
 */
using System.Collections.Generic;

namespace Belsavel.Puzzle
{
	public interface IMatchedTiles 
	{
		HashSet<ITileSlot> TileSlots { get; set; }
		void Reset();
	}
}
