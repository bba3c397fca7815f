/*
 * A presentation action that plays one tutorial and reports back when it ends. Processing runs a
 * DelayedAction built with zero delay, which calls ShowTutorial. ShowTutorial subscribes to the
 * manager's static completion and skip events and then starts the tutorial. When either event
 * fires for this tutorial's id, the handler unsubscribes and passes this action to the end
 * callback. Equality is by tutorial id and ordering is by priority.
 */
using System;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.UI
{
    public class TutorialViewAction : IPresentationAction
    {
        private int _tutorialId;
        private DelayedAction _delayedAction;
        private Action<IPresentationAction> _onTutorialEndCallback;

        public TutorialViewAction(int tutorialId, Action<IPresentationAction> onTutorialEndCallback)
        {
            _tutorialId = tutorialId;
            _delayedAction = new DelayedAction(ShowTutorial, 0f);
            _onTutorialEndCallback = onTutorialEndCallback;
        }

        private void ShowTutorial()
        {
            // Subscribing before PlayTutorial makes sure an end event raised during that call is
            // still caught.
            Belsavel.Tutorials.TutorialManager.TutorialComplete += OnTutorialEnd;
            Belsavel.Tutorials.TutorialManager.TutorialSkipped += OnTutorialEnd;

            Singleton<Belsavel.Tutorials.TutorialManager>.Instance.PlayTutorial(_tutorialId);
        }

        private void OnTutorialEnd(int tutorialId)
        {
            // The events are static and shared by every tutorial, so ends of other tutorials are
            // ignored here.
            if (tutorialId == _tutorialId)
            {
                // Both events are removed together, so whichever ends the tutorial first fires the
                // callback once and the other does not fire it again.
                Belsavel.Tutorials.TutorialManager.TutorialComplete -= OnTutorialEnd;
                Belsavel.Tutorials.TutorialManager.TutorialSkipped -= OnTutorialEnd;

                _onTutorialEndCallback(this);
            }
        }

        public int Priority
        {
            // Priority is looked up by the type of the object the presentation delegate is bound
            // to.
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

        public int CompareTo(IPresentationAction other)
        {
            return Priority.CompareTo(other.Priority);
        }

        public bool Equals(IPresentationAction other)
        {
            if (object.ReferenceEquals(other, this))
                return true;

            var otherAction = other as TutorialViewAction;
            // Two different instances count as equal when they play the same tutorial id; any
            // other kind of action never does.
            if (otherAction != null)
                return otherAction._tutorialId == _tutorialId;

            return false;
        }
    }
}
