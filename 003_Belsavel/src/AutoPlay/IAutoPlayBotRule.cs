/*
 * Scores a candidate match from its tile slots, matched tiles, board and game.
 */
using Belsavel.Puzzle;

namespace Belsavel.AutoPlay {
	public interface IAutoPlayBotRule {
		float GetScoreForMatch (ITileSlot[] tileSlots, IMatchedTiles[] matchedTiles, IPuzzleBoard board, IPuzzleGame game);
	}
}
