/*
 * Notified when a collection view finishes layout, and given that view.
 */
using Belsavel.UI;

namespace Belsavel.UI
{
	public interface ICollectionViewCallbackSubscriber
	{
		void OnCollectionLayoutComplete( ICollectionView collectionView );
	}
}
