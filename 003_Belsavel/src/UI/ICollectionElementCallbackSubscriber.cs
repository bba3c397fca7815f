/*
 * Callbacks for setting up and cleaning up a collection view element.
 */
using Belsavel.UI;

namespace Belsavel.UI
{
	public interface ICollectionElementCallbackSubscriber
	{
		void OnSetupElement( ICollectionViewElement element );
		void OnCleanupElement( ICollectionViewElement element );
	}
}
