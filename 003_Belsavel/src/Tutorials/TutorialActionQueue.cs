using System.Collections.Generic;
using System.Diagnostics;

namespace Belsavel.Tutorials
{
	/// <summary>
	/// The actions of one tutorial step, started in order: each waits its delay (DelayMs after the
	/// previous one started) and for the previous one to finish loading. The step is done when all
	/// have started and all exit conditions are met; then every started action is ended.
	/// </summary>
	public class TutorialActionQueue
	{
		private readonly List<ITutorialAction> _actions = new List<ITutorialAction>();
		private readonly Stopwatch _sinceLastStart = new Stopwatch();
		private int _startedCount;
		private bool _processing;

		public void AddAction(ITutorialAction action)
		{
			if (action != null)
			{
				_actions.Add(action);
			}
		}

		public void StartProcessing()
		{
			_startedCount = 0;
			_processing = true;
			_sinceLastStart.Reset();
			_sinceLastStart.Start();
			Update();
		}

		public void Update()
		{
			while (_processing && _startedCount < _actions.Count)
			{
				if (_startedCount > 0 && !_actions[_startedCount - 1].IsFinishedLoading())
				{
					return;
				}
				ITutorialAction next = _actions[_startedCount];
				if (_sinceLastStart.ElapsedMilliseconds < next.DelayMs)
				{
					return;
				}
				_startedCount++;
				_sinceLastStart.Reset();
				_sinceLastStart.Start();
				next.OnActionStarted();
			}
		}

		public bool AreAllExitConditionsMet()
		{
			if (_startedCount < _actions.Count)
			{
				return false;
			}
			foreach (ITutorialAction action in _actions)
			{
				if (!action.IsFinishedLoading() || !action.IsExitConditionMet())
				{
					return false;
				}
			}
			return true;
		}

		public void FinishProcessing()
		{
			_processing = false;
			for (int i = 0; i < _startedCount; i++)
			{
				_actions[i].OnActionEnded();
			}
			_startedCount = 0;
			_sinceLastStart.Reset();
		}
	}
}
