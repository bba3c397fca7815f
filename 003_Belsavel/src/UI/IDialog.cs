/*
 * Exposes the current ViewShowHideHelper view state of a dialog.
 */
using Belsavel.UI;

namespace Belsavel.UI
{
	public interface IDialog
	{
		ViewShowHideHelper.ViewState DialogViewState();
	}
}
