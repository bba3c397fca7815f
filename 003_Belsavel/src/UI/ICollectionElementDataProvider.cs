/*
 * Returns typed element data for a given index.
 */
using Belsavel.UI;

namespace Belsavel.UI
{
	public interface ICollectionElementDataProvider<ElementDataType>
	{
		ElementDataType GetElementData( int index );
	}
}
