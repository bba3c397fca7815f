 ///<summary>
  ///Decides when the limited time events LimitedTimeEventsPresentExpiringViewAction can be launched
  ///</summary>

using System;
using Belsavel.Game.LimitedTimeEvents;

namespace Belsavel.Game.UI
{
    public class LimitedTimeEventsPresentExpiringViewAction<T> : Belsavel.UI.IPresentationAction, Belsavel.UI.IOtherPresentationEventSubscriber
    {
		#region public properties
		/// <summary>
		/// Holds the callback and its delay; every public member reads from or forwards to this one
		/// object.
		/// </summary>
		private Belsavel.Core.DelayedAction _delayedAction;

		//--------------------------------------------------
        // Constructor
        //--------------------------------------------------
		public LimitedTimeEventsPresentExpiringViewAction(Action action)
		{
			// The delay is fixed at 0f, so BackgroundDelay starts out as 0.
			_delayedAction = new Belsavel.Core.DelayedAction(action, 0f);
		}


		public int Priority
		{
			get
			{
				// Looked up on every read from the type of the object the callback is bound to, so
				// the rank follows the view being called, not this class.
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
			// The manager is asked for a match in both the Immediate and Background presentations;
			// a hit in either returns false, so a matching action already waiting keeps this one
			// out.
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
			// remove self because we're being redirected
			object target = presentationAction.PresentationAction != null ? presentationAction.PresentationAction.Target : null;
			// When the other action about to be pushed targets an
			// AppLimitedTimeEventExpiredDialogViewController, this pending action is removed from
			// the manager; a null callback yields a null target, which matches nothing.
			if (target is AppLimitedTimeEventExpiredDialogViewController)
			{
				viewPresentationManager.Remove(this);
			}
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
			// Ascending order on the integer priorities: 4 against 1 is positive, so this action
			// sorts after the other.
			return Priority.CompareTo(other.Priority);
		}

		public bool Equals (Belsavel.UI.IPresentationAction other)
		{
			if ((object)other == this)
			{
				return true;
			}
			// Any instance of this same closed generic type is equal no matter which callback it
			// wraps; an instance with a different T is compared by delegate instead.
			LimitedTimeEventsPresentExpiringViewAction<T> presentationAction = other as LimitedTimeEventsPresentExpiringViewAction<T>;
			if (presentationAction != null)
			{
				return true;
			}
			// Holds only when both delegates wrap the same methods bound to the same targets.
			return other.PresentationAction == PresentationAction;
		}
		#endregion

    }
}
