/*
 * Game logic contract: a settable score calculator, per-level setup with a board, making a move,
 * and a check for moves left.
 */
using Belsavel.Levels;

namespace Belsavel.Puzzle
{
	// game controller
	public interface IPuzzleGame
	{
		IScoreCalculator ScoreCalculator { get; set; }

		void SetupForLevel( ILevelDataMessage levelData, IPuzzleBoard board );
		void MakeMove();
		bool CanStillMakeMoves();
	}
}
