/*
 * View controller with a settable presentation action, a show call and dismiss.
 */
using Belsavel.UI;

namespace Belsavel.UI
{
	public interface IReplaceOnPresentViewController
	{
		ReplaceOnPresentViewAction PresentationAction { get; set; }
		void ShowView();
		void Dismiss();
	}
}
