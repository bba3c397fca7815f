/*
 * Wrap view data: the count of allocated elements and the index of the starting element.
 */
using Belsavel.UI;

namespace Belsavel.UI
{
	public interface ICollectionWrapViewDataProvider
	{
		int GetAllocatedElementsCount();
		int GetStartingElementIndex();
	}
}
