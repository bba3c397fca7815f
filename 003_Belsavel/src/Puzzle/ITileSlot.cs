/*
 * Board cell with settable grid coordinates, a neighbor list, a tile check and Reset; IComparable
 * lets slots be sorted.
 */
using System.Collections.Generic;
using System;

namespace Belsavel.Puzzle
{
	public interface ITileSlot : IComparable
	{
		int X { get; set; }
		int Y { get; set; }
		List<ITileSlot> Neighbors { get; }

		bool HasTile();
		void Reset();
	}
}
