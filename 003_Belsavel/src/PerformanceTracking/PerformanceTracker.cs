using System;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.PerformanceTracking
{
	/// <summary>
	/// Times named spans (a tracking key such as "Dialog" plus a name): StartTrackingKey opens one,
	/// EndTrackingKey closes it and adds its duration to the totals. The scene's tracker is
	/// PerfTracker (null when none). Flush, also done when the app pauses, hands the totals out
	/// through OnPerformanceDataFlushed listeners and starts over.
	/// </summary>
	public class PerformanceTracker : MonoBehaviour
	{
		public class Span
		{
			public int Count;
			public float TotalSeconds;
			public float MaxSeconds;
		}

		public static event Action OnPerformanceDataFlushed;

		public static PerformanceTracker PerfTracker { get; private set; }

		private readonly Dictionary<string, float> _open = new Dictionary<string, float>();
		private Dictionary<string, Span> _spans = new Dictionary<string, Span>();

		public IDictionary<string, Span> Spans
		{
			get { return _spans; }
		}

		private void Awake()
		{
			PerfTracker = this;
		}

		private void OnDestroy()
		{
			if (PerfTracker == this)
			{
				PerfTracker = null;
			}
		}

		private void OnApplicationPause(bool paused)
		{
			if (paused)
			{
				Flush();
			}
		}

		private static string Key(string trackingKey, string name)
		{
			return trackingKey + ":" + name;
		}

		public void StartTrackingKey(string trackingKey, string name)
		{
			_open[Key(trackingKey, name)] = Time.realtimeSinceStartup;
		}

		/// <summary>
		/// A span never started is ignored.
		/// </summary>
		public void EndTrackingKey(string trackingKey, string name)
		{
			string key = Key(trackingKey, name);
			float start;
			if (!_open.TryGetValue(key, out start))
			{
				return;
			}
			_open.Remove(key);
			float seconds = Time.realtimeSinceStartup - start;
			Span span;
			if (!_spans.TryGetValue(key, out span))
			{
				span = new Span();
				_spans[key] = span;
			}
			span.Count++;
			span.TotalSeconds += seconds;
			span.MaxSeconds = Mathf.Max(span.MaxSeconds, seconds);
		}

		public void Flush()
		{
			if (OnPerformanceDataFlushed != null)
			{
				OnPerformanceDataFlushed();
			}
			_spans = new Dictionary<string, Span>();
		}
	}
}
