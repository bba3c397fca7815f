/*
 * Declares presentation actions and two subscriber contracts that are notified around pushes and
 * removals on an IViewPresentationManager. Only the "other" subscriber is also given the specific
 * action involved.
 */
namespace Belsavel.UI
{
    public interface IOtherPresentationEventSubscriber
    {
        void OnWillPushOtherAction(IViewPresentationManager viewPresentationManager, IPresentationAction presentationAction);

        void OnDidRemoveOtherAction(IViewPresentationManager viewPresentationManager, IPresentationAction presentationAction);
    }

    /// <summary>
    /// Actions must be comparable and equatable with each other, so implementations can sort them
    /// and test two actions for a match.
    /// </summary>
    public interface IPresentationAction : System.IComparable<IPresentationAction>, System.IEquatable<IPresentationAction>
    {
        int Priority { get; }
        float BackgroundDelay { get; }
        System.Action PresentationAction { get; }
        void Process();

        bool ShouldPushAction(IViewPresentationManager viewPresentationManager);
    }

    public interface IPresentationEventSubscriber
    {
        void OnWillPushAction(IViewPresentationManager viewPresentationManager);

        void OnDidRemoveAction(IViewPresentationManager viewPresentationManager);
    }
}
