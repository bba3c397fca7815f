/*
 * Validates a move on a board across any number of slots, passed as params.
 */
namespace Belsavel.Puzzle
{
	public interface IMoveValidator
	{
		bool IsValidMove( IPuzzleBoard board, params ITileSlot[] slots );		
	}
}
