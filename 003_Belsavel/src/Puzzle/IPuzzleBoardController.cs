/*
 * Controller that holds a board, gives typed access through BoardAsType, and sets up per level.
 */
using Belsavel.Levels;

namespace Belsavel.Puzzle
{
	public interface IPuzzleBoardController
	{
		IPuzzleBoard Board { get; }

		T BoardAsType<T>() where T : IPuzzleBoard;
		void SetupForLevel( ILevelDataMessage msg );
	}
}
