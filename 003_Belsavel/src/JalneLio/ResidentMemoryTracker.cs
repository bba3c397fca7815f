/*
 * Samples this process's memory through Android's Debug API and sends it under the residentmemory
 * category on performance data flushes. A static constructor subscribes to the flush and
 * memory-warning events and records the start time. All state lives in one shared static record.
 * On each flush with an enabled tracker, LogMemoryUsage refreshes that record, and the record is
 * sent only when its three values are positive.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Log;
using Belsavel.PerformanceTracking;
using UnityEngine;

namespace Belsavel.JalneLio
{
	public class ResidentMemoryTracker : JalneLioTracker
	{
		/// <summary>
		/// This single shared record is what ConstructArrayWithTrackData formats and what Flush
		/// sends.
		/// </summary>
		private static ResidentMemoryTrackingData _residentMemoryTrackingData = new ResidentMemoryTrackingData();
		private static Int64 _timeTrackingStart;
		private static bool _started = false;

		//Reference: com.belsavel.{{appname}}.{{dev|prod}}.{{userid}}.{{datatype}}
		public static string CAT_RESIDENT_MEMORY = "com.belsavel.prod.residentmemory";

		/// <summary>
		/// Runs once, on first use of the type, so TimeSinceTrackingStart is measured from that
		/// moment rather than from app launch.
		/// </summary>
		static ResidentMemoryTracker()
		{
			PerformanceTracker.OnPerformanceDataFlushed += Flush;
			_timeTrackingStart = TimeUtils.Now;
			_residentMemoryTrackingData.DidReceiveMemoryWarning = false;
			DeviceUtils.DidReceiveMemoryWarning += DidReceiveMemoryWarning;
		}
		
		public static ResidentMemoryTrackingData TrackingData { get { return _residentMemoryTrackingData; } }
		/// <summary>
		/// The start time and TimeUtils.Now are subtracted, so the result is in the same units as
		/// TimeUtils.Now.
		/// </summary>
		public static Int64 TimeSinceTrackingStart { get { return TimeUtils.Now - _timeTrackingStart;  } }

		public override System.Type TrackDataClass
		{
			get { return typeof(ResidentMemoryTrackingData); }
		}
		public override bool UseExtendedTrackId{get {return true;} }

		public override List<string> SchemaKeyArray
		{
			get { return new List<string>{"ResidentMemory", "TotalMemory", "TimeSinceTrackingStart"}; }
		}
		
		public override List<string> ConstructArrayWithTrackData(JalneLioTrackData trackingData)
		{
			// The trackingData argument is ignored; the row always comes from the shared static
			// record.
			List<string> array = new List<string>{_residentMemoryTrackingData.ResidentMemory.ToString(), 
				_residentMemoryTrackingData.TotalMemory.ToString(),
				_residentMemoryTrackingData.TimeSinceTrackingStart.ToString()
			};
			return array;
		}

		private static AndroidJavaClass ajc;
		private static AndroidJavaObject mi;

		public static void LogMemoryUsage()
		{
			int residentMemory = 0;
			int totalMemory = 0;

			//Debug Memory Info Java Access
			if(ajc == null)
			{
				// The Java handles are created once and reused on every later call.
				ajc  = new AndroidJavaClass("android.os.Debug");
				mi  = new AndroidJavaObject("android.os.Debug$MemoryInfo");
			}

			// getMemoryInfo fills the reused MemoryInfo object in place, so the reads below see
			// fresh values.
			ajc.CallStatic("getMemoryInfo", mi);

			// getTotalPrivateDirty reports kilobytes, so dividing by 1024 gives whole megabytes;
			// for example, 153600 becomes 150. SystemInfo.systemMemorySize is already in
			// megabytes.
			residentMemory =  mi.Call<int>("getTotalPrivateDirty")/1024;
			totalMemory = SystemInfo.systemMemorySize;

			_residentMemoryTrackingData.ResidentMemory = residentMemory;
			_residentMemoryTrackingData.TotalMemory = totalMemory;
			// The value is stored as a float even though TimeSinceTrackingStart is an Int64.
			_residentMemoryTrackingData.TimeSinceTrackingStart = TimeSinceTrackingStart;
		}

		private static void DidReceiveMemoryWarning()
		{
			// Only sets the flag. Nothing here clears it, and it is not among the schema columns.
			_residentMemoryTrackingData.DidReceiveMemoryWarning = true;
		}

		private static void Flush()
		{
			JalneLioTracker tracker = S8Logger.Instance.GetTrackerWithCategory(CAT_RESIDENT_MEMORY);
			if (tracker == null) return; //This tracker is disabled

			// Sampling happens only after the tracker lookup succeeds, so a disabled category
			// skips the Android calls.
			LogMemoryUsage();
			var trackingData = _residentMemoryTrackingData;
			// A failed reading or a zero elapsed time skips sending. For example, a flush in the
			// same instant the type was first used gives 0 elapsed and nothing is sent.
			if (trackingData.ResidentMemory <= 0 || trackingData.TotalMemory <= 0 || trackingData.TimeSinceTrackingStart <= 0) return;
			
			// The tracker is attached before Send each time, because the same record object is
			// reused.
			trackingData.Tracker = tracker;
			trackingData.Send();
		}
	}
}
