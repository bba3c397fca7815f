/*
 * Reports whether a dialog view is shown and whether it was dismissed.
 */
namespace Belsavel.Tutorials
{
	public interface ITutorialActionDialogDataSource
	{
		bool IsViewShown { get; }
		bool IsViewDismissed { get; }
	}
}
