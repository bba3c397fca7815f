/*
 * Callbacks at the start and at the end of a hold.
 */
namespace Belsavel.UI
{
	public interface IHoldHandler
	{
		void OnBeginHold();
		void OnEndHold();
	}
}
