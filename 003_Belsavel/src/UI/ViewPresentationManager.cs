using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// Queues view presentations and shows them one at a time, in priority order. The action at the
    /// head of a queue is processed and stays there, blocking the others, until it is removed
    /// (normally when its view is dismissed). Background actions wait for the immediate queue to
    /// empty, for their delay and for background presentation not to be paused.
    /// </summary>
    public class ViewPresentationManager : Singleton<ViewPresentationManager>, IViewPresentationManager
    {
        private readonly List<IPresentationAction> _immediate = new List<IPresentationAction>();
        private readonly List<IPresentationAction> _background = new List<IPresentationAction>();
        private IPresentationAction _current;
        private bool _backgroundPaused;
        private float _backgroundDueTime = -1f;

        public void Initialize()
        {
            Reset();
        }

        public void PauseBackgroundViewPresentation()
        {
            _backgroundPaused = true;
        }

        public void ResumeBackgroundViewPresentation()
        {
            _backgroundPaused = false;
            ProcessNext();
        }

        public void Push(IPresentationAction action, ViewPresentation type)
        {
            if (action == null || !action.ShouldPushAction(this))
                return;

            var subscriber = action as IPresentationEventSubscriber;
            if (subscriber != null)
                subscriber.OnWillPushAction(this);

            foreach (var other in AllActions())
            {
                var otherSubscriber = other as IOtherPresentationEventSubscriber;
                if (otherSubscriber != null)
                    otherSubscriber.OnWillPushOtherAction(this, action);
            }

            // Stable insert: after every queued action that does not sort after the new one.
            var queue = Queue(type);
            int index = 0;
            while (index < queue.Count && (queue[index] == _current || queue[index].CompareTo(action) <= 0))
                index++;
            queue.Insert(index, action);

            ProcessNext();
        }

        public IPresentationAction Remove(IPresentationAction action)
        {
            if (action == null)
                return null;

            IPresentationAction removed = TakeOut(_immediate, action) ?? TakeOut(_background, action);
            if (removed == null)
                return null;

            if (removed == _current)
                _current = null;

            var subscriber = removed as IPresentationEventSubscriber;
            if (subscriber != null)
                subscriber.OnDidRemoveAction(this);

            foreach (var other in AllActions())
            {
                var otherSubscriber = other as IOtherPresentationEventSubscriber;
                if (otherSubscriber != null)
                    otherSubscriber.OnDidRemoveOtherAction(this, removed);
            }

            ProcessNext();
            return removed;
        }

        public IPresentationAction Find(IPresentationAction action, ViewPresentation type)
        {
            if (action == null)
                return null;
            return Queue(type).Find(queued => action.Equals(queued));
        }

        /// <summary>
        /// Removes every queued action that runs the given delegate.
        /// </summary>
        internal void RemoveAction(Action presentationAction)
        {
            foreach (var queued in AllActions())
            {
                if (queued.PresentationAction == presentationAction)
                    Remove(queued);
            }
        }

        public override string ToString()
        {
            var text = new StringBuilder();
            text.Append("Current: ").Append(Describe(_current)).Append('\n');
            text.Append("Immediate:\n");
            foreach (var action in _immediate)
                text.Append("  ").Append(Describe(action)).Append('\n');
            text.Append(_backgroundPaused ? "Background (paused):\n" : "Background:\n");
            foreach (var action in _background)
                text.Append("  ").Append(Describe(action)).Append('\n');
            return text.ToString();
        }

        private void Update()
        {
            if (_current == null && _immediate.Count == 0 && _background.Count > 0)
                ProcessNext();
        }

        private void Reset()
        {
            _immediate.Clear();
            _background.Clear();
            _current = null;
            _backgroundPaused = false;
            _backgroundDueTime = -1f;
        }

        private void ProcessNext()
        {
            if (_current != null)
                return;

            if (_immediate.Count > 0)
            {
                _backgroundDueTime = -1f;
                Present(_immediate[0]);
                return;
            }

            if (_background.Count == 0 || _backgroundPaused)
            {
                _backgroundDueTime = -1f;
                return;
            }

            if (_backgroundDueTime < 0f)
                _backgroundDueTime = Time.time + Mathf.Max(0f, _background[0].BackgroundDelay);
            if (Time.time >= _backgroundDueTime)
            {
                _backgroundDueTime = -1f;
                Present(_background[0]);
            }
        }

        private void Present(IPresentationAction action)
        {
            _current = action;
            try
            {
                action.Process();
            }
            catch (Exception e)
            {
                // A presentation that throws is dropped so it cannot block the queue.
                Debug.LogException(e);
                Remove(action);
            }
        }

        private List<IPresentationAction> Queue(ViewPresentation type)
        {
            return type == ViewPresentation.Background ? _background : _immediate;
        }

        private List<IPresentationAction> AllActions()
        {
            var all = new List<IPresentationAction>(_immediate);
            all.AddRange(_background);
            return all;
        }

        private static IPresentationAction TakeOut(List<IPresentationAction> queue, IPresentationAction action)
        {
            int index = queue.FindIndex(queued => ReferenceEquals(queued, action));
            if (index < 0)
                index = queue.FindIndex(queued => action.Equals(queued));
            if (index < 0)
                return null;
            var removed = queue[index];
            queue.RemoveAt(index);
            return removed;
        }

        private static string Describe(IPresentationAction action)
        {
            if (action == null)
                return "-";
            var target = action.PresentationAction;
            return target == null ? action.ToString()
                : (target.Target != null ? target.Target.GetType().Name : "static") + "." + target.Method.Name;
        }
    }
}
