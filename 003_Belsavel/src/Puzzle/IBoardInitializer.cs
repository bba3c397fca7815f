/*
 * Sets up a puzzle board from the data message of a level.
 */
using Belsavel.Levels;

namespace Belsavel.Puzzle
{
	public interface IBoardInitializer
	{
		void SetupBoard( ILevelDataMessage levelData, IPuzzleBoard board );
	}
}
