/*
 * Handles a gift redeemed at an int time and returns a bool result.
 */
namespace Belsavel.Puzzle
{
	public interface IPuzzleSocialGiftManager
	{
		bool HandleGiftRedeemed( int time );
	}
}
