using System.Collections.Generic;

namespace Belsavel.Core
{
	/// <summary>
	/// Runs queued processes one after another while Active. Each process reports its end through
	/// OnComplete; the counts of successes and failures are summed for the whole queue.
	/// </summary>
	public class AsyncProcessor
	{
		public delegate void OnCompleteAction(int successes, int failures);

		public event OnCompleteAction OnComplete;

		private readonly Queue<IAsyncProcess> _queue = new Queue<IAsyncProcess>();
		private IAsyncProcess _running;
		private bool _active;
		private int _successes;
		private int _failures;

		public bool Active
		{
			get { return _active; }
			set
			{
				_active = value;
				StartNext();
			}
		}

		public int Count
		{
			get { return _queue.Count + (_running != null ? 1 : 0); }
		}

		public void AddProcess(IAsyncProcess process)
		{
			if (process == null)
			{
				return;
			}
			_queue.Enqueue(process);
			StartNext();
		}

		/// <summary>
		/// Drops the waiting processes; one already running still reports, but starts nothing new.
		/// </summary>
		public void Clear()
		{
			_queue.Clear();
			if (_running != null)
			{
				_running.OnComplete -= HandleProcessComplete;
				_running = null;
			}
			_successes = 0;
			_failures = 0;
		}

		private void StartNext()
		{
			if (!_active || _running != null)
			{
				return;
			}
			if (_queue.Count == 0)
			{
				return;
			}
			_running = _queue.Dequeue();
			_running.OnComplete += HandleProcessComplete;
			_running.Start();
		}

		private void HandleProcessComplete(int successes, int failures)
		{
			if (_running != null)
			{
				_running.OnComplete -= HandleProcessComplete;
				_running = null;
			}
			_successes += successes;
			_failures += failures;
			if (_queue.Count == 0)
			{
				if (OnComplete != null)
				{
					OnComplete(_successes, _failures);
				}
				_successes = 0;
				_failures = 0;
				return;
			}
			StartNext();
		}
	}
}
