using System.Collections;
using System.Collections.Generic;

namespace Belsavel.Core.WorkerQueue
{
	/// <summary>
	/// Runs items through at most a fixed number of workers at a time, in the order they were
	/// started; the others wait. Each frame every running worker is stepped once, and a finished
	/// worker body is reused for the next item.
	/// </summary>
	public class WorkerQueue<TWorker, TItem> where TWorker : IConfigurableEnumerator<TItem>, new()
	{
		private class Worker : IWorker
		{
			public TItem item;
			public TWorker body;
			public bool isRunning = true;

			public bool IsRunning
			{
				get { return isRunning; }
			}

			public void Stop()
			{
				isRunning = false;
			}
		}

		private readonly int _maxConcurrentWorkers;
		private readonly Queue<Worker> _waiting = new Queue<Worker>();
		private readonly List<Worker> _running = new List<Worker>();
		private readonly Stack<TWorker> _idleBodies = new Stack<TWorker>();
		private CoroutineHelper _pump;

		public WorkerQueue(int maxConcurrentWorkers = 4)
		{
			_maxConcurrentWorkers = maxConcurrentWorkers > 0 ? maxConcurrentWorkers : 1;
		}

		public IWorker StartWorker(TItem item)
		{
			var worker = new Worker { item = item };
			_waiting.Enqueue(worker);
			if (_pump == null || !_pump.IsRunning())
			{
				_pump = CoroutineHelper.StartCoroutine(Pump(), null, false);
			}
			return worker;
		}

		private IEnumerator Pump()
		{
			while (_waiting.Count > 0 || _running.Count > 0)
			{
				while (_running.Count < _maxConcurrentWorkers && _waiting.Count > 0)
				{
					var worker = _waiting.Dequeue();
					if (!worker.isRunning)
					{
						continue;
					}
					worker.body = _idleBodies.Count > 0 ? _idleBodies.Pop() : new TWorker();
					worker.body.Configure(worker.item);
					_running.Add(worker);
				}
				for (int i = _running.Count - 1; i >= 0; i--)
				{
					var worker = _running[i];
					if (worker.isRunning && worker.body.MoveNext())
					{
						continue;
					}
					if (worker.isRunning)
					{
						worker.body.Reset();
						worker.isRunning = false;
					}
					_running.RemoveAt(i);
					_idleBodies.Push(worker.body);
					worker.body = default(TWorker);
				}
				yield return null;
			}
		}
	}
}
