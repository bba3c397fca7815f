using UnityEngine;

namespace Belsavel.Core.WorkerQueue
{
	/// <summary>
	/// Counts worker steps; with Enabled set, also logs them.
	/// </summary>
	public static class WorkerProfiler
	{
		public static bool Enabled { get; set; }

		public static int Counter { get; private set; }

		public static void Log(string message)
		{
			if (Enabled)
			{
				Debug.Log("WorkerQueue: " + message);
			}
		}

		public static void IncrementCounter()
		{
			Counter++;
		}
	}
}
