 ///<summary>
  ///Decides when the limited time events LimitedTimeEventsPresentCompleteViewAction can be launched
  ///</summary>

using System;

namespace Belsavel.Game.UI
{
    public class LimitedTimeEventsPresentCompleteViewAction<T> : Belsavel.UI.IPresentationAction, Belsavel.UI.IOtherPresentationEventSubscriber
    {
		#region public properties
		/// <summary>
		/// Holds the callback and its delay; every other member reads from or forwards to this
		/// single instance.
		/// </summary>
		private Belsavel.Core.DelayedAction _delayedAction;

		//--------------------------------------------------
        // Constructor
        //--------------------------------------------------
		public LimitedTimeEventsPresentCompleteViewAction(Action action)
		{
			// The delay is fixed at 0f here, so BackgroundDelay starts out as 0.
			_delayedAction = new Belsavel.Core.DelayedAction(action, 0f);
		}


		public int Priority
		{
			get
			{
				// Recomputed on each read from the runtime type of the object the callback is
				// bound to, so two actions of this class can rank differently depending on which
				// view they call.
				Type viewType = PresentationAction.Target.GetType();
				
				int priority = Belsavel.UI.ViewTypePriority.GetPriority(viewType);
				
				return priority;
			}
		}

		public float BackgroundDelay
		{
			get
			{
				return _delayedAction.Delay;
			}
		}

		public Action PresentationAction
		{
			get
			{
				return _delayedAction.Action;
			}
		}

		public void Process()
		{
			_delayedAction.Process();
		}
		#endregion

		#region public methods
		public bool ShouldPushAction(Belsavel.UI.IViewPresentationManager viewPresentationManager)
		{
			// A match from the manager in either the Immediate or the Background presentation
			// blocks the push; only when both lookups return null does this action get queued.
			if (viewPresentationManager.Find(this, Belsavel.UI.ViewPresentation.Immediate) != null)
			{
				return false;
			}
			if (viewPresentationManager.Find(this, Belsavel.UI.ViewPresentation.Background) != null)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IOtherPresentationEventSubscriber
		//--------------------------------------------------
        // OnWillPushOtherAction
        //--------------------------------------------------
		public void OnWillPushOtherAction(Belsavel.UI.IViewPresentationManager viewPresentationManager, Belsavel.UI.IPresentationAction presentationAction)
		{
		}

		//--------------------------------------------------
        // OnDidRemoveOtherAction
        //--------------------------------------------------
		public void OnDidRemoveOtherAction(Belsavel.UI.IViewPresentationManager viewPresentationManager, Belsavel.UI.IPresentationAction presentationAction)
		{
		}
		#endregion

		#region IPresentationAction members
		public int CompareTo (Belsavel.UI.IPresentationAction other)
		{
			// Plain ascending integer order: priority 3 against 5 gives a negative result, so the
			// lower number sorts first.
			return Priority.CompareTo(other.Priority);
		}

		public bool Equals (Belsavel.UI.IPresentationAction other)
		{
			if ((object)other == this)
			{
				return true;
			}
			// Any other instance of this exact closed generic type counts as equal whatever
			// callback it wraps, while an instance with a different T falls through to the
			// delegate check below.
			LimitedTimeEventsPresentCompleteViewAction<T> presentationAction = other as LimitedTimeEventsPresentCompleteViewAction<T>;
			if (presentationAction != null)
			{
				return true;
			}
			// Delegate equality holds only when both wrap the same methods on the same targets.
			return other.PresentationAction == PresentationAction;
		}
		#endregion

    }
}
