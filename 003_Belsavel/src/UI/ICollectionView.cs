/*
 * Collection view with a settable data provider and element callback subscriber. It supports
 * subscribing to layout completion, exposes an element selector, and reloads either one index or
 * all data.
 */
using Belsavel.UI;

namespace Belsavel.UI
{
	public interface ICollectionView
	{
		ICollectionViewDataProvider DataProvider { get; set; }
		ICollectionElementCallbackSubscriber ElementCallbackSubscriber { get; set; }

		void Subscribe( ICollectionViewCallbackSubscriber subscriber );
		void Unsubscribe( ICollectionViewCallbackSubscriber subscriber );

		IElementSelector ElementSelector { get; }

		void ReloadIndex( int index );
		void ReloadData();
	}
}
