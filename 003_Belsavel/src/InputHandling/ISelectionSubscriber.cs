/*
 * Callbacks invoked on managed selection and deselection, plus a bool IsActive query.
 */
namespace Belsavel.InputHandling
{
	public interface ISelectionSubscriber
	{
		void OnManagedSelection();		
		void OnManagedDeselection();
		bool IsActive();
	}
}
