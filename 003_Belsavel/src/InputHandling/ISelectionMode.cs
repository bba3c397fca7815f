/*
 * Exposes a selection mode as a string for any caller that reads it.
 */
namespace Belsavel.InputHandling
{
	public interface ISelectionMode
	{
		string SelectionMode { get; }
	}
}
