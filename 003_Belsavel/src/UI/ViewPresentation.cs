/*
 * Presentation modes; Immediate is explicitly 0, and the rest follow as 1 and 2.
 */
using Belsavel.UI;

namespace Belsavel.UI
{
	public enum ViewPresentation
	{
		Immediate = 0,
		Background,
		ForceDisplay,
	}
}
