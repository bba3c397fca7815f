/*
 * Pushes an action under a ViewPresentation type, removes an action and returns an
 * IPresentationAction, and finds one by action and type.
 */
namespace Belsavel.UI
{
    public interface IViewPresentationManager
    {
        void Push(IPresentationAction action, ViewPresentation type);
        IPresentationAction Remove(IPresentationAction action);
        IPresentationAction Find(IPresentationAction action, ViewPresentation type);
    }
}
