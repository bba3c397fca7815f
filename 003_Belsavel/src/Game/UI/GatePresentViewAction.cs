/*
 * Wraps a callback as a presentation action that the view presentation manager can queue, order
 * and run. Priority comes from the type of the delegate's target, and ShouldPushAction refuses a
 * second copy already found in the immediate or background presentation. The action drops itself
 * from the manager when a puzzle, level-start or level-completion view is about to be pushed.
 */
using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game.UI {

	public class GatePresentViewAction<T>
		: IPresentationAction,
		  IOtherPresentationEventSubscriber {
		
		private DelayedAction _delayedAction;
		
		public GatePresentViewAction(Action action) {
			// Created with a delay of 0f, which BackgroundDelay reports.
			_delayedAction = new DelayedAction(action, 0f);
		}

		public int Priority {
			get {
				// Ranking follows the class of the object the delegate is bound to, not T.
				return ViewTypePriority.GetPriority(PresentationAction.Target.GetType());
			}
		}
		
		public float BackgroundDelay {
			get {
				return _delayedAction.Delay;
			}
		}
		
		public Action PresentationAction {
			get {
				return _delayedAction.Action;
			}
		}
		
		public void Process() {
			_delayedAction.Process();
		}
		
		public bool ShouldPushAction(IViewPresentationManager viewPresentationManager) {
			if (viewPresentationManager.Find(this, ViewPresentation.Immediate) != null) {
				return false;
			}
			
			if (viewPresentationManager.Find(this, ViewPresentation.Background) != null) {
				return false;
			}
			return true;
		}

		public void OnWillPushOtherAction(IViewPresentationManager viewPresentationManager, IPresentationAction presentationAction) {
			PuzzleViewController puzzleView = presentationAction as PuzzleViewController;
			LevelStartViewController levelStartView = presentationAction as LevelStartViewController;
			LevelCompletionViewController levelCompletionView = presentationAction as LevelCompletionViewController;

			// Any one of these three view types being pushed withdraws this gate.
			if (puzzleView != null || levelStartView != null || levelCompletionView != null) {
				viewPresentationManager.Remove(this);
			}
		}
		public void OnDidRemoveOtherAction(IViewPresentationManager viewPresentationManager, IPresentationAction presentationAction) {
		}
		
		public int CompareTo(IPresentationAction other) {
			return Priority.CompareTo(other.Priority);
		}
		
		public bool Equals(IPresentationAction other) {
			if (object.ReferenceEquals(other, this)) {
				return true;
			}
			
			// Every other instance with the same T counts as equal, whatever its delegate.
			var baseAction = other as GatePresentViewAction<T>;
			if (baseAction != null) {
				return true;
			}
			
			// Delegate == holds when both wrap the same target and method.
			return other.PresentationAction == PresentationAction;
			
		}
	}
}
