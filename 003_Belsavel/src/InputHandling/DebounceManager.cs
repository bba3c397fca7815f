using System;
using UnityEngine;

namespace Belsavel.InputHandling
{
	/// <summary>
	/// One debounce window for all taps: TouchUp records an accepted tap and tells every listener,
	/// and further taps are refused until DebounceDelay seconds have passed.
	/// </summary>
	public class DebounceManager : Singleton<DebounceManager>
	{
		[SerializeField]
		private float _debounceDelay = 0.3f;

		private event Action _debounceEvents;
		private float _lastTouchUpTime = float.NegativeInfinity;

		public float DebounceDelay
		{
			get { return _debounceDelay; }
			set { _debounceDelay = value; }
		}

		public void AddDebounceEvent(Action debounceEvent)
		{
			_debounceEvents += debounceEvent;
		}

		public void RemoveDebounceEvent(Action debounceEvent)
		{
			_debounceEvents -= debounceEvent;
		}

		public bool HasDelayElapsed()
		{
			return Time.realtimeSinceStartup - _lastTouchUpTime >= _debounceDelay;
		}

		public void TouchUp()
		{
			_lastTouchUpTime = Time.realtimeSinceStartup;
			if (_debounceEvents != null)
			{
				_debounceEvents();
			}
		}
	}
}
