/*
 * Element lifecycle made of present, refresh and dismiss calls.
 */
namespace Belsavel.UI
{
    public interface IViewControllerCollectionElement
    {
        void Present();
        void Refresh();
        void Dismiss();
    }
}
