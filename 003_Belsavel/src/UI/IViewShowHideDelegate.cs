/*
 * Begins show and hide, with settable callbacks that run when each one completes.
 */
using Belsavel.UI;

namespace Belsavel.UI
{
	public interface IViewShowHideDelegate
	{
		StateEventCallback OnViewDelegateShowComplete { get; set; }
		StateEventCallback OnViewDelegateHideComplete { get; set; }

		void BeginViewDelegateShow();
		void BeginViewDelegateHide();
	}
}
