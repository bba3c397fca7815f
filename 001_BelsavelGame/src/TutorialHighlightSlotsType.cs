/*
 * Slot highlight kinds for tutorials: None is 0 and ReplayEventToken is 1.
 */
namespace Belsavel.Game
{
	public enum TutorialHighlightSlotsType
	{
		None,
		ReplayEventToken
	}
}
