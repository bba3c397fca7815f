/*
 * Moves to an element index; padding defaults to zero and animation is off by default.
 */
namespace Belsavel.UI
{
	public interface ICollectionSpatialHandler
	{
		void MoveToIndex( int index, float horizontalPadding = 0f, float verticalPadding = 0f, bool animated = false );
	}
}
