/*
 * Picks tiles: Setup takes level data, and FillBoard fills a given list of slots on a board.
 */
using System.Collections.Generic;
using Belsavel.Levels;

namespace Belsavel.Puzzle
{
	public interface ITilePicker
	{	
		void Setup( ILevelDataMessage levelData );
		void FillBoard( List<ITileSlot> tileSlotsToFill, ILevelDataMessage levelData, IPuzzleBoard board );
	}
}
