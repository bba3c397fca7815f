/*
 * Keeps two queues of presentation actions and decides when each action's Process runs. Push
 * inserts an action by its ordering, tells the other queued actions, then calls ProcessNext.
 * ProcessNext presents every due immediate action. It starts the head of the background queue only
 * when the immediate queue is empty and background work is not paused. Remove takes an action out,
 * clears its bookkeeping, notifies subscribers and calls ProcessNext again, which is what lets the
 * next background action start. The started set, the due times and the current background action
 * are shared by these paths and are all tracked by object identity.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// Queues view presentations. Immediate actions are presented as soon as their delay is over,
    /// on top of whatever is showing. Background actions are presented one at a time, in priority
    /// order, and only while no immediate action is queued and background presentation is not
    /// paused. An action stays queued (blocking the background queue) until it is removed,
    /// normally when its view is dismissed.
    /// </summary>
    public class ViewPresentationManager : Singleton<ViewPresentationManager>, IViewPresentationManager
    {
        /// <summary>
        /// Held in presentation order; an action stays here from Push until Remove, including while
        /// its view is showing.
        /// </summary>
        private readonly List<IPresentationAction> _immediate = new List<IPresentationAction>();
        private readonly List<IPresentationAction> _background = new List<IPresentationAction>();
        // Actions compare equal by kind (see IPresentationAction), so bookkeeping goes by identity.
        private sealed class SameAction : IEqualityComparer<IPresentationAction>
        {
            public bool Equals(IPresentationAction x, IPresentationAction y) { return ReferenceEquals(x, y); }
            /// <summary>
            /// RuntimeHelpers.GetHashCode gives the identity hash, ignoring any GetHashCode
            /// override, so it agrees with the ReferenceEquals above.
            /// </summary>
            public int GetHashCode(IPresentationAction action) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(action); }
        }

        private static readonly SameAction Same = new SameAction();
        /// <summary>
        /// Actions whose Process has been called; a started action keeps its place, and Push never
        /// inserts ahead of it.
        /// </summary>
        private readonly HashSet<IPresentationAction> _started = new HashSet<IPresentationAction>(Same);
        /// <summary>
        /// The time each action becomes due, fixed the first time IsDue checks it and dropped on
        /// Remove.
        /// </summary>
        private readonly Dictionary<IPresentationAction, float> _dueTimes = new Dictionary<IPresentationAction, float>(Same);
        /// <summary>
        /// The background action being shown; while it is set no other background action starts,
        /// and only Remove clears it.
        /// </summary>
        private IPresentationAction _currentBackground;
        private bool _backgroundPaused;

        public void Initialize()
        {
            // Drops every queued action without removal callbacks or subscriber events.
            Reset();
        }

        public void PauseBackgroundViewPresentation()
        {
            // Only stops new background actions from starting; one already shown stays until
            // removed.
            _backgroundPaused = true;
        }

        public void ResumeBackgroundViewPresentation()
        {
            _backgroundPaused = false;
            // Presents a due background head now instead of waiting for the next Update.
            ProcessNext();
        }

        public void Push(IPresentationAction action, ViewPresentation type)
        {
            // A refused action is not queued and no subscriber hears of it.
            if (action == null || !action.ShouldPushAction(this))
            {
                return;
            }

            var subscriber = action as IPresentationEventSubscriber;
            if (subscriber != null)
            {
                subscriber.OnWillPushAction(this);
            }

            // The new action is not queued yet, so it is not among the actions told about it.
            foreach (var other in AllActions())
            {
                var otherSubscriber = other as IOtherPresentationEventSubscriber;
                if (otherSubscriber != null)
                {
                    otherSubscriber.OnWillPushOtherAction(this, action);
                }
            }

            // Stable insert: after every queued action that does not sort after the new one, and
            // never ahead of one already presented.
            var queue = Queue(type);
            int index = 0;
            // Example: background is [A started, B, C], and B and C compare equal to a new D. A is
            // skipped as started, B and C are skipped as not after D, and D goes to the end. A new
            // E that sorts before B lands between A and B.
            while (index < queue.Count && (_started.Contains(queue[index]) || queue[index].CompareTo(action) <= 0))
            {
                index++;
            }
            queue.Insert(index, action);

            // Presents the new action in this same call if it is already due, for example with
            // zero delay.
            ProcessNext();
        }

        public IPresentationAction Remove(IPresentationAction action)
        {
            if (action == null)
            {
                return null;
            }

            // The immediate queue is searched first, by identity and then by Equals, before the
            // background queue. The queued instance is returned, which may differ from the one
            // passed in.
            IPresentationAction removed = TakeOut(_immediate, action) ?? TakeOut(_background, action);
            if (removed == null)
            {
                return null;
            }

            _started.Remove(removed);
            _dueTimes.Remove(removed);
            if (removed == _currentBackground)
            {
                _currentBackground = null;
            }

            var subscriber = removed as IPresentationEventSubscriber;
            if (subscriber != null)
            {
                subscriber.OnDidRemoveAction(this);
            }

            // The removed action is already out of both queues, so it is not told about itself.
            foreach (var other in AllActions())
            {
                var otherSubscriber = other as IOtherPresentationEventSubscriber;
                if (otherSubscriber != null)
                {
                    otherSubscriber.OnDidRemoveOtherAction(this, removed);
                }
            }

            // Lets a background action that was held back by this one start now.
            ProcessNext();
            return removed;
        }

        public IPresentationAction Find(IPresentationAction action, ViewPresentation type)
        {
            if (action == null)
            {
                return null;
            }
            // Equals matches by kind, so a fresh action of the same kind finds the queued
            // instance; null when none is queued.
            return Queue(type).Find(queued => action.Equals(queued));
        }

        /// <summary>
        /// Removes every queued action that runs the given delegate.
        /// </summary>
        internal void RemoveAction(Action presentationAction)
        {
            // AllActions returns a copy, so Remove can change the queues during this loop.
            foreach (var queued in AllActions())
            {
                // Delegate equality: same target object and same method.
                if (queued.PresentationAction == presentationAction)
                {
                    Remove(queued);
                }
            }
        }

        public override string ToString()
        {
            var text = new StringBuilder();
            text.Append("Immediate:\n");
            foreach (var action in _immediate)
            {
                // An asterisk marks an action that has been presented.
                text.Append(_started.Contains(action) ? "  * " : "    ").Append(Describe(action)).Append('\n');
            }
            text.Append(_backgroundPaused ? "Background (paused):\n" : "Background:\n");
            foreach (var action in _background)
            {
                text.Append(_started.Contains(action) ? "  * " : "    ").Append(Describe(action)).Append('\n');
            }
            return text.ToString();
        }

        private void Update()
        {
            // Re-runs ProcessNext only while something may be waiting on its delay: an unstarted
            // immediate action, or a background head with no background action shown.
            if (_immediate.Exists(action => !_started.Contains(action)) || (_currentBackground == null && _background.Count > 0))
            {
                ProcessNext();
            }
        }

        private void Reset()
        {
            _immediate.Clear();
            _background.Clear();
            _started.Clear();
            _dueTimes.Clear();
            _currentBackground = null;
            _backgroundPaused = false;
        }

        private void ProcessNext()
        {
            foreach (var action in _immediate.ToArray())
            {
                // Present can run a nested Remove and ProcessNext that removes or presents this
                // action first, so each snapshot entry is rechecked against the live queue.
                if (!_started.Contains(action) && _immediate.Exists(queued => ReferenceEquals(queued, action)) && IsDue(action))
                {
                    Present(action);
                }
            }

            // Any queued immediate action, started or not, holds back the background queue.
            if (_immediate.Count > 0 || _backgroundPaused || _background.Count == 0 || _currentBackground != null)
            {
                return;
            }

            // Only the head is considered; a later background action with a shorter delay still
            // waits behind it.
            var head = _background[0];
            if (IsDue(head))
            {
                _currentBackground = head;
                Present(head);
            }
        }

        // The delay counts from the first time the action could have been presented.
        private bool IsDue(IPresentationAction action)
        {
            float due;
            if (!_dueTimes.TryGetValue(action, out due))
            {
                // Example: BackgroundDelay 2, first checked at Time.time 10, is due at 12 and
                // returns true from then on; a negative delay counts as 0.
                due = Time.time + Mathf.Max(0f, action.BackgroundDelay);
                _dueTimes[action] = due;
            }
            return Time.time >= due;
        }

        private void Present(IPresentationAction action)
        {
            // Marked before Process so a ProcessNext re-entered from inside Process does not
            // present it again.
            _started.Add(action);
            try
            {
                action.Process();
            }
            catch (Exception e)
            {
                // A presentation that throws is dropped so it cannot block the queue.
                Debug.LogException(e);
                // Remove also notifies subscribers and runs ProcessNext, so the next action can
                // start within this call.
                Remove(action);
            }
        }

        private List<IPresentationAction> Queue(ViewPresentation type)
        {
            // Any value other than Background selects the immediate queue.
            return type == ViewPresentation.Background ? _background : _immediate;
        }

        private List<IPresentationAction> AllActions()
        {
            // Immediate actions come first; the new list lets callers change the queues while
            // iterating it.
            var all = new List<IPresentationAction>(_immediate);
            all.AddRange(_background);
            return all;
        }

        private static IPresentationAction TakeOut(List<IPresentationAction> queue, IPresentationAction action)
        {
            // Identity first, so when several actions of one kind are queued, the exact instance
            // passed in is taken.
            int index = queue.FindIndex(queued => ReferenceEquals(queued, action));
            if (index < 0)
            {
                index = queue.FindIndex(queued => action.Equals(queued));
            }
            if (index < 0)
            {
                return null;
            }
            var removed = queue[index];
            queue.RemoveAt(index);
            return removed;
        }

        private static string Describe(IPresentationAction action)
        {
            var target = action.PresentationAction;
            // An instance method Close on class Foo is described as "Foo.Close", a static method
            // as "static.Close"; without a delegate the action's own ToString is used.
            return target == null ? action.ToString()
                : (target.Target != null ? target.Target.GetType().Name : "static") + "." + target.Method.Name;
        }
    }
}
