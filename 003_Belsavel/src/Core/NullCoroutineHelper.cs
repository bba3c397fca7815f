/*
 * A do-nothing ICoroutineHelper. Every method only logs the call through S8Debug.LogMethod, and
 * the state queries always report not paused and not running. Instance is created lazily and
 * shared.
 */
using UnityEngine;

namespace Belsavel.Core
{
    public class NullCoroutineHelper : ICoroutineHelper
    {		
		private static NullCoroutineHelper _instance;
		
		public NullCoroutineHelper() {}
		
		public static NullCoroutineHelper Instance
		{
			get
			{
				if(_instance == null)
				{
					_instance = new NullCoroutineHelper();
				}
				return _instance;
			}
		}

		public void Pause() { S8Debug.LogMethod(); }
		public void Resume() { S8Debug.LogMethod(); }
		public bool IsPaused() { S8Debug.LogMethod(); return false; }

		public void Start() { S8Debug.LogMethod(); }
		public void Stop() { S8Debug.LogMethod(); }
		public bool IsRunning() { S8Debug.LogMethod(); return false; }
    }
}
