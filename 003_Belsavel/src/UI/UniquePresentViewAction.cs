/*
 * Wraps a presentation delegate and refuses to be pushed while the manager already holds a
 * matching action, either presenting immediately or waiting in the background. Equals treats every
 * UniquePresentViewAction with the same T as a match, whatever delegate it wraps. The manager
 * calls ShouldPushAction before pushing; priority and ordering come from the type of the
 * delegate's target, and Process runs the wrapped action.
 */
using System;

namespace Belsavel.UI
{
    /// <summary>
    /// Replaces an Activity/ActionView if the type is the same T
    /// Typically, the T is of activityviewcontroller or subclasses
    /// The subclasses could be quest popup, and so on.
    /// </summary>
    public class UniquePresentViewAction<T> : IComparable<IPresentationAction>, IEquatable<IPresentationAction>,
        IPresentationAction
    {
        private Core.DelayedAction _delayedAction;

        public UniquePresentViewAction(Action action)
        {
            _delayedAction = new Core.DelayedAction(action, 0);
        }

        public int Priority
        {
            get { return ViewTypePriority.GetPriority(PresentationAction.Target.GetType()); }
        }

        public float BackgroundDelay
        {
            get { return _delayedAction.Delay; }
        }

        public Action PresentationAction
        {
            get { return _delayedAction.Action; }
        }

        public void Process()
        {
            _delayedAction.Process();
        }

        public bool ShouldPushAction(IViewPresentationManager viewPresentationManager)
        {
            // Both queues are checked, and a match in either one blocks the push; true is returned
            // only when neither holds a match.
            if ((viewPresentationManager.Find(this, ViewPresentation.Immediate) != null))
            {
                return false;
            }

            if ((viewPresentationManager.Find(this, ViewPresentation.Background) != null))
            {
                return false;
            }

            return true;
        }

        public int CompareTo(IPresentationAction other)
        {
            // Ascending by Priority, so lower values sort ahead of higher ones.
            return Priority.CompareTo(other.Priority);
        }

        public bool Equals(IPresentationAction other)
        {
            // This identity check covers comparing an action with itself before the type test.
            if (ReferenceEquals(other, this))
            {
                return true;
            }

            // A same-T instance is equal whatever its delegate. Other types compare wrapped
            // delegates, so an InterruptablePresentViewAction holding the same delegate also
            // counts as equal.
            var presentAction = other as UniquePresentViewAction<T>;
            if (presentAction != null)
            {
                return true;
            }
            return other.PresentationAction == PresentationAction;
        }
    }
}
