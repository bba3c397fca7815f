/*
 * Chooses tile slots to move, given the board controller and the current game.
 */
using Belsavel.Puzzle;

namespace Belsavel.AutoPlay {
	public interface IAutoPlayBotBrain {
		ITileSlot[] GetSuggestedMove (IPuzzleBoardController boardController, IPuzzleGame game);
	}
}
