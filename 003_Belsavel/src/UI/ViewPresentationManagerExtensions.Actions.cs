using System;

namespace Belsavel.UI
{
    /// <summary>
    /// Queueing plain delegates: each is wrapped in a present action for the manager.
    /// </summary>
    public static partial class ViewPresentationManagerExtensions
    {
        public static void Push(this ViewPresentationManager presentationManager, Action action,
            ViewPresentation type = ViewPresentation.Immediate, float delay = 0f)
        {
            presentationManager.Push(new PresentViewAction(action, delay), type);
        }

        /// <summary>
        /// Refused while an action for the same T is queued or showing.
        /// </summary>
        public static void PushUnique<T>(this ViewPresentationManager presentationManager, Action action,
            ViewPresentation type = ViewPresentation.Immediate)
        {
            presentationManager.Push(new UniquePresentViewAction<T>(action), type);
        }

        /// <summary>
        /// Unique per class of the delegate's target.
        /// </summary>
        public static void PushUnique(this ViewPresentationManager presentationManager, Action action,
            ViewPresentation type = ViewPresentation.Immediate)
        {
            Type targetType = action.Target != null ? action.Target.GetType() : typeof(object);
            var unique = (IPresentationAction)Activator.CreateInstance(
                typeof(UniquePresentViewAction<>).MakeGenericType(targetType), action);
            presentationManager.Push(unique, type);
        }

        public static void Remove(this ViewPresentationManager presentationManager, Action action)
        {
            presentationManager.RemoveAction(action);
        }
    }
}
