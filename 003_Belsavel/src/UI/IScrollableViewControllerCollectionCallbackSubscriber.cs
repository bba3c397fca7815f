/*
 * A single parameterless callback, OnLayoutComplete, for subscribers to a collection's layout.
 */
namespace Belsavel.UI
{
    public interface IScrollableViewControllerCollectionCallbackSubscriber
    {
        void OnLayoutComplete();
    }
}
