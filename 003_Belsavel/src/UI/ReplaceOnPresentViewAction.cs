/*
 * Wraps a presentation delegate together with an optional dismiss callback. Just before this
 * action is pushed, it looks in the manager's Immediate presentation for a
 * ReplaceOnPresentViewAction<T> of the same T and runs that action's dismiss callback, so the view
 * already showing is closed in favour of the new one. Equals treats every instance with the same T
 * as equal, whatever delegate it wraps. Priority and ordering come from the type of the delegate's
 * target, and Process runs the wrapped action.
 */
using System;

namespace Belsavel.UI
{
    /// <summary>
    /// Replaces an Activity/ActionView if the type matches T, usually ActivityViewController
    /// Call this to classify which action view replace the previous
    /// </summary>
    /// <remarks> For those  other popups, that are unique (quest popup, typically), use UniquePresentViewAction </remarks>
    public class ReplaceOnPresentViewAction<T> : IComparable<IPresentationAction>, IEquatable<IPresentationAction>,
        IPresentationAction, IPresentationEventSubscriber
    {
        private Core.DelayedAction _delayedAction;
        /// <summary>
        /// Run when a later action of the same T replaces this one, not when this action is pushed;
        /// it may be null.
        /// </summary>
        private Action _dismissAction;


        public ReplaceOnPresentViewAction(Action action, Action dismissAction)
        {
            _delayedAction = new Core.DelayedAction(action, 0);
            _dismissAction = dismissAction;
        }

        public int Priority
        {
            // Priority comes from the runtime type of the delegate's target object.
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
            return true;
        }

        public void OnWillPushAction(IViewPresentationManager viewPresentationManager)
        {
            // The as cast yields null when the found action is of another type, so only a same-T
            // instance is dismissed; nothing runs if none is found or its callback is null.
            var find = viewPresentationManager.Find(this, ViewPresentation.Immediate) as ReplaceOnPresentViewAction<T>;
            if (find != null && find._dismissAction != null)
            {
                find._dismissAction();
            }
        }

        public void OnDidRemoveAction(IViewPresentationManager viewPresentationManager)
        {

        }

        public int CompareTo(IPresentationAction other)
        {
            return Priority.CompareTo(other.Priority);
        }

        public bool Equals(IPresentationAction other)
        {
            // Any instance with this exact T counts as equal. ReplaceOnPresentViewAction<A>
            // compared with <B> falls through to the delegate comparison.
            var presentAction = other as ReplaceOnPresentViewAction<T>;
            if (presentAction != null)
            {
                return true;
            }
            return other.PresentationAction == PresentationAction;
        }
    }
}
