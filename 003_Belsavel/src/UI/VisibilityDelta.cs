/*
 * Each value equals the new Visibility minus the old as ints, so Visible 1 minus Invisible 0 gives
 * 1.
 */
namespace Belsavel.UI
{
	public enum VisibilityDelta
	{
		VisibilityNotChanged = 0,
		VisibilityChangedToVisible = 1,
		VisibilityChangedToInvisible = -1
	}
}
