/*
 * Wraps a presentation delegate in a Core.DelayedAction and withdraws itself from the presentation
 * manager the first time another action is about to be pushed, as long as its own delayed action
 * has not started. The manager gets priority, delay and the delegate from the wrapped action and
 * runs it through Process. The _interrupted flag keeps the withdrawal to one Remove call.
 */
using System;

namespace Belsavel.UI
{
    public class InterruptablePresentViewAction : IComparable<IPresentationAction>, IEquatable<IPresentationAction>,
        IOtherPresentationEventSubscriber, IPresentationAction
    {
        private Core.DelayedAction _delayedAction;
        /// <summary>
        /// Set after self-removal so that later pushes do not call Remove again.
        /// </summary>
        private bool _interrupted;

        public InterruptablePresentViewAction(Action action)
        {
            _delayedAction = new Core.DelayedAction(action, 0);
        }

        public int Priority
        {
            // Priority follows the runtime type of the object the delegate is bound to, so
            // delegates on instances of the same view class rank equally.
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

        public void OnWillPushOtherAction(IViewPresentationManager viewPresentationManager,
            IPresentationAction presentationAction)
        {
            // Only an action whose delayed action has not begun is withdrawn; once it has started,
            // later pushes leave it in place.
            if (!_interrupted && !_delayedAction.WasStarted)
            {
                viewPresentationManager.Remove(this);
                _interrupted = true;
            }
        }

        public void OnDidRemoveOtherAction(IViewPresentationManager viewPresentationManager,
            IPresentationAction presentationAction)
        {

        }

        public int CompareTo(IPresentationAction other)
        {
            // Ascending by Priority: priorities 2 and 5 give a negative result, so 2 sorts first.
            return Priority.CompareTo(other.Priority);
        }

        public bool Equals(IPresentationAction other)
        {
            if (other == this)
            {
                return true;
            }
            // Delegate equality compares the target and the method, so two wrappers around the
            // same method on the same object are equal.
            return other.PresentationAction == PresentationAction;
        }
    }
}
