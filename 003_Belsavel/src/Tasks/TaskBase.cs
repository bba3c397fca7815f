/*
 * Counts progress toward a target from events of type T received through EventManager. Start
 * subscribes only when the task is neither started nor complete, and Stop unsubscribes. Each event
 * is filtered by MatchesCriteria if it is IMatchable, then counted by HandleReceivedEvent, then
 * the delegate is told and completion is checked. Progress lives in an ITaskProgress; without one,
 * progress reads 0 and the task never completes.
 */
using Belsavel.Events;
using Belsavel.Core;

namespace Belsavel.Tasks
{
	public abstract class TaskBase<T> : IEventListener<T>, ITask
	{
		protected ITaskDelegate _taskDelegate;
		protected ITaskProgress _progress;
		protected bool _started;

		public TaskBase()
		{
			_taskDelegate = null;
			_progress = null;
		}
		
		public TaskBase(ITaskDelegate taskDelegate, ITaskProgress progress)
		{
			_taskDelegate = taskDelegate;
			_progress = progress;
		}
		
		public virtual void Start()
		{
			if (CanStart())
			{
				_started = true;
				AttachToEvents();
			}
		}
		
		public virtual void Stop()
		{
			if (CanStop())
			{
				DetachFromEvents();
				_started = false;
			}
		}
		
		public virtual bool IsComplete()
		{
			if (_progress == null) {
				return false;
			}
			// For example, progress 3 against target 3 counts as complete.
			return GetProgress() >= GetTarget();
		}
		 
		public virtual double GetProgress()
		{
			if (_progress == null)
			{
				return 0;
			}
			return _progress.GetProgress();
		}

		public int GetProgressAsInt()
		{
			return MathUtils.RoundDoubleToInt(GetProgress());
		}		

		public int GetTargetAsInt()
		{
			return MathUtils.RoundDoubleToInt(GetTarget());
		}				
		
		public void OnEventReceived(T eventReceived)
		{
			InternalOnEventReceived(eventReceived);
		}
		
		protected virtual void InternalOnEventReceived(object eventReceived)
		{
			// if it's a matchable, see if it matches our criteria
			// if not, we're done here
			if (eventReceived is IMatchable && !MatchesCriteria((IMatchable)eventReceived))
			{
				return;
			}
			// now it's accepted (matches it if it's a matchable), handle it
			if (HandleReceivedEvent(eventReceived))
			{
				// and notify the delegate
				OnTaskProgressUpdate();
			}
		}
		
		public virtual void AttachToEvents()
		{
			EventManager.AttachListener<T>(this);
		}
		
		public virtual void DetachFromEvents()
		{
			EventManager.DetachListener<T>(this);
		}

		protected virtual bool HandleReceivedEvent(object eventReceived)
		{
			// By default each accepted event adds one; returning false suppresses the delegate
			// notification and completion check.
			AddToProgress(1);
			return true;
		}		
		
		protected virtual bool CanStart()
		{
			// Prevents attaching twice and restarting an already finished task.
			return !_started && !IsComplete();
		}
		
		protected virtual bool CanStop()
		{
			return _started;
		}
		
		protected void SetProgress(double newValue)
		{
			if (_progress != null)
			{
				_progress.SetProgress(newValue);
			}
		}
		
		protected void AddToProgress(double delta)
		{
			if (_progress != null)
			{
				// Reads through GetProgress, so for example a stored 2 plus delta 1 becomes 3.
				_progress.SetProgress(GetProgress() + delta);
			}
		}
		
		protected void OnTaskProgressUpdate()
		{
			// The delegate hears the progress update before OnTaskComplete, and completing does
			// not detach the listener; only Stop does.
			if (_taskDelegate != null)
			{
				_taskDelegate.OnTaskProgressUpdate(this);
			}
			if (IsComplete())
			{
				CompleteTask();
			}
		}
		
		protected virtual void CompleteTask()
		{
			if (!IsComplete() || _taskDelegate == null)
			{
				return;
			}
			_taskDelegate.OnTaskComplete(this);
		}
		
		public abstract double GetTarget();
		
		protected abstract bool MatchesCriteria(IMatchable eventReceived);

	}
}
