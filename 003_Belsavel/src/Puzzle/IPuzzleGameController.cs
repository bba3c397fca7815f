/*
 * Sets up the game controller for the data message of a given level.
 */
using Belsavel.Levels;

namespace Belsavel.Puzzle
{
	public interface IPuzzleGameController
	{
		void SetupForLevel( ILevelDataMessage msg );
	}
}
