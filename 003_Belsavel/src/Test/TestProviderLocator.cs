using System;
using UnityEngine;

namespace Belsavel.Test
{
	/// <summary>
	/// Waits used by test providers. A test run may speed time up by setting WaitFactory;
	/// otherwise a wait is a real WaitForSeconds.
	/// </summary>
	public static class TestProviderLocator
	{
		public static Func<float, object> WaitFactory { get; set; }

		public static object GetWaitForSeconds(float seconds)
		{
			return WaitFactory != null ? WaitFactory(seconds) : new WaitForSeconds(seconds);
		}
	}
}
