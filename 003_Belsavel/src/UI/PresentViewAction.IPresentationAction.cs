/*
 * Adapts PresentViewAction to the presentation queue's action interface. Its delay and action are
 * exposed under the interface names. Every action may be pushed unless a subclass overrides
 * ShouldPushAction. Comparison and equality use PresentViewAction's own overloads when the other
 * action is one too.
 */
using System;

namespace Belsavel.UI
{
    /// <summary>
    /// Lets the presentation manager queue PresentViewAction and its subclasses like any other
    /// IPresentationAction.
    /// </summary>
    public partial class PresentViewAction
    {
        public float BackgroundDelay
        {
            get { return Delay; }
        }

        public Action PresentationAction
        {
            get { return Action; }
        }

        public virtual bool ShouldPushAction(IViewPresentationManager viewPresentationManager)
        {
            return true;
        }

        public int CompareTo(IPresentationAction other)
        {
            var presentViewAction = other as PresentViewAction;
            // Other action types are ordered by Priority alone.
            return presentViewAction != null ? CompareTo(presentViewAction) : Priority.CompareTo(other.Priority);
        }

        public bool Equals(IPresentationAction other)
        {
            var presentViewAction = other as PresentViewAction;
            // Against other action types, only this same instance counts as equal.
            return presentViewAction != null ? Equals(presentViewAction) : ReferenceEquals(other, this);
        }
    }
}
