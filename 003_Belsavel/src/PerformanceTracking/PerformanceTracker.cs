using System;
using System.Collections.Generic;
using Belsavel.Core.AppConstants;
using Belsavel.Core.ChangeEvents;
using Belsavel.JalneLio;
using Belsavel.PerformanceTracking.ChangeEvents;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.PerformanceTracking
{
	/// <summary>
	/// Times named spans (a tracking key such as "Dialog" plus a name): StartTrackingKey opens one,
	/// EndTrackingKey closes it and adds its duration to the totals; dialog spans go to the
	/// DialogShowTimeTracker beside it. The scene's tracker is PerfTracker (null when none). Flush,
	/// also done when the app pauses, sends the frame rate sample and dialog times to the server
	/// while performance tracking is on, logs the dialog times and the scene diagnostics, hands
	/// the totals out through OnPerformanceDataFlushed listeners and starts over.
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

		private FPSServerTracker _fpsTracker;
		private DialogShowTimeTracker _dialogTracker;
		private PerformanceDiagnosticsServerTracker _diagnosticsTracker;

		private void Awake()
		{
			PerfTracker = this;
			_fpsTracker = GetComponent<FPSServerTracker>();
			_dialogTracker = GetComponent<DialogShowTimeTracker>();
			_diagnosticsTracker = GetComponent<PerformanceDiagnosticsServerTracker>();
			if (_diagnosticsTracker != null)
			{
				_diagnosticsTracker.SetEnableTracking(true);
			}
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
			if (trackingKey == TrackingKey.kDialogTrackingKey && _dialogTracker != null)
			{
				_dialogTracker.StartTimer(name);
				return;
			}
			_open[Key(trackingKey, name)] = Time.realtimeSinceStartup;
		}

		/// <summary>
		/// A span never started is ignored.
		/// </summary>
		public void EndTrackingKey(string trackingKey, string name)
		{
			if (trackingKey == TrackingKey.kDialogTrackingKey && _dialogTracker != null)
			{
				_dialogTracker.StopTimer(name);
				return;
			}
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
			if (SharedConstants.Instance.PerformanceTrackingEnabled)
			{
				SendPerformanceData();
			}
			if (OnPerformanceDataFlushed != null)
			{
				OnPerformanceDataFlushed();
			}
			_spans = new Dictionary<string, Span>();
		}

		private void SendPerformanceData()
		{
			var fpsSample = _fpsTracker != null ? _fpsTracker.FlushData() : null;
			var dialogTimes = _dialogTracker != null ? _dialogTracker.FlushData() : new DialogShowTimeMessage[0];
			if (fpsSample != null || dialogTimes.Length > 0)
			{
				ChangeEventController.Instance.AddChangeEvent(new PerformanceTrackingChangeEventMessage(fpsSample, null) { dialogTimes = dialogTimes });
			}
			foreach (var dialogTime in dialogTimes)
			{
				var trackData = S8Logger.Instance.GetTrackDataWithCategory<DialogJalneLioTrackData>(DialogJalneLioTracker.CAT_DIALOG_DATA);
				if (trackData == null)
				{
					break;
				}
				trackData.Name = dialogTime.name;
				trackData.ShownCount = dialogTime.shownCount;
				trackData.AvgLoadTime = dialogTime.avgTime;
				trackData.MaxLoadTime = dialogTime.maxTime;
				trackData.Send();
			}
			var diagnostics = _diagnosticsTracker != null ? _diagnosticsTracker.FlushData() : null;
			var diagnosticsData = S8Logger.Instance.GetTrackDataWithCategory<PerformanceDiagnosticsTrackData>(PerformanceDiagnosticsTracker.CAT_PERF_DIAG);
			if (diagnostics != null && diagnosticsData != null)
			{
				diagnosticsData.gameObjects = diagnostics.gameObjects; diagnosticsData.activeGameObjects = diagnostics.activeGameObjects;
				diagnosticsData.visibleRenderers = diagnostics.visibleRenderers; diagnosticsData.visibleVertices = diagnostics.visibleVertices;
				diagnosticsData.visibleMaterials = diagnostics.visibleMaterials; diagnosticsData.visibleShaders = diagnostics.visibleShaders;
				diagnosticsData.Send();
			}
		}
	}
}
