/*
 * Makes tile slots at world positions with grid coordinates, and sets them active or clears them.
 */
using UnityEngine;

namespace Belsavel.Puzzle
{
	public interface ITileSlotFactory
	{
		ITileSlot MakeTileSlot( Vector3 worldPosition, int x, int y );
		void SetActive( bool active );
		void Clear();
	}
}
