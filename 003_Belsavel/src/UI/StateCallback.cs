/*
 * Parameterless callback fired on a state event.
 */
using Belsavel.UI;

namespace Belsavel.UI
{
	public delegate void StateEventCallback();
}
