/*
 * A presentation action that does nothing: it always agrees to be pushed, has no background delay
 * and runs a no-op delegate, with its priority taken from the priority table's entry for a null
 * view type.
 */
using System;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.UI
{
    public class EmptyPresentationAction : IPresentationAction
    {
        private Action _emptyAction = () =>
        {
        };

        public EmptyPresentationAction()
        {
        }

        public void Process()
        {
            // Do nothing
        }

        public bool ShouldPushAction(IViewPresentationManager viewPresentationManager)
        {
            return true;
        }

        public int Priority
        {
            get { return ViewTypePriority.GetPriority(null); }
        }

        public float BackgroundDelay
        {
            get { return 0f; }
        }

        public Action PresentationAction
        {
            get { return _emptyAction; }
        }

        public bool Equals(IPresentationAction other)
        {
            // Otherwise two actions count as equal when their delegates compare equal with ==,
            // which compares their targets and methods.
            if (other == this)
                return true;

            return other.PresentationAction == PresentationAction;
        }

        public int CompareTo(IPresentationAction other)
        {
            // Orders by priority in ascending order, so a lower priority value sorts first.
            return Priority.CompareTo(other.Priority);
        }
    }
}
