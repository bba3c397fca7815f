/*
 * Declares a bool visibility delegate, an event of that delegate type, and a read-only IsVisible.
 */
namespace Belsavel.UI
{
    public delegate void VisibilityEvent(bool isVisible);

    public interface IVisibilityNotifier
    {
        event VisibilityEvent VisibilityUpdated;

        bool IsVisible { get; }
    }
}
