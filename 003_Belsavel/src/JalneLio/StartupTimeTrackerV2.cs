/*
 * Measures three startup intervals in one static record and sends it once under startup_timev2.
 * The static constructor hooks login start and end and the performance flush, and each login
 * handler unhooks itself after its first call. LogUnityLaunchTime records the launch time and
 * starts the game-load timer, and LogGameLoadEnd closes that timer. Each flush tries to send, and
 * the tracker stops listening once a send succeeds.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Log;

namespace Belsavel.JalneLio
{
	public class StartupTimeTrackerV2 : JalneLioTracker
	{
		private static StartupTimeTrackDataV2 _trackData = new StartupTimeTrackDataV2();
		
		// Example: com.belsavel.{{appname}}.{{dev|prod}}.{{userid}}.{{datatype}}
		public static string CAT_STARTUP_TIMEV2 = "com.belsavel.prod.startup_timev2"; //Versioned!

		/// <summary>
		/// Hooks exist only from first use of the type, so a login that starts before then is not
		/// timed.
		/// </summary>
		static StartupTimeTrackerV2()
		{
			LoginController.OnLoginStart += HandleOnLoginStart;
			LoginController.OnLoginSuccess += HandleOnLoginEnd;
			LoginController.OnLoginError += HandleOnLoginEnd;
			PerformanceTracking.PerformanceTracker.OnPerformanceDataFlushed += HandleOnPerformanceDataFlushed;
		}
		
		public override System.Type TrackDataClass
		{
			get { return typeof(StartupTimeTrackDataV2); }
		}
		public override bool UseExtendedTrackId {get {return true;} }

		public override List<string> SchemaKeyArray
		{
			// The schema lists GameLoadTime before LoginTime, which differs from the property
			// order in the record.
			get { return new List<string>{"UnityLaunchTime", "GameLoadTime", "LoginTime"}; }
		}
		
		public override List<string> ConstructArrayWithTrackData(JalneLioTrackData trackingData)
		{
			var data = trackingData as StartupTimeTrackDataV2;
			if (data == null)
			{
				return new List<string>();
			}
			// The row follows SchemaKeyArray, so GameLoadTime comes second and LoginTime third.
			List<string> array = new List<string>{data.UnityLaunchTime.ToString(), data.GameLoadTime.ToString(), data.LoginTime.ToString()};
			return array;
		}

		private static void HandleOnLoginStart()
		{
			LogLoginStart();
			LoginController.OnLoginStart -= HandleOnLoginStart;
		}

		/// <summary>
		/// Both success and error end the login timer, and both subscriptions are removed, so only
		/// the first outcome is counted.
		/// </summary>
		private static void HandleOnLoginEnd(Core.API.IAPIRequest request, Core.API.ResponseMessage response)
		{
			LogLoginEnd();
			LoginController.OnLoginSuccess -= HandleOnLoginEnd;
			LoginController.OnLoginError -= HandleOnLoginEnd;
		}

		private static void HandleOnPerformanceDataFlushed()
		{
			// The tracker unsubscribes only after a successful send, so later flushes retry until
			// all three intervals are positive.
			if (Flush())
			{
				PerformanceTracking.PerformanceTracker.OnPerformanceDataFlushed -= HandleOnPerformanceDataFlushed;	
			}
		}

		public static void LogUnityLaunchTime()
		{
			long appLaunchTimestamp = DeviceUtils.Instance.GetAppLaunchTimestamp; //Long value total milliseconds from origin of unix time
			// Both values are Unix milliseconds, so UnityLaunchTime is in milliseconds, while the
			// login and game-load times use realtimeSinceStartup seconds.
			_trackData.UnityLaunchTime = TimeUtils.UnixTimeInMS - appLaunchTimestamp;
			LogGameLoadStart();
		}
		
		private static void LogLoginStart()
		{
			// Stores the negated start time, and LogLoginEnd adds the end time to it. For example,
			// a start at 12.0 s is stored as -12.0, and an end at 15.5 s leaves 3.5.
			_trackData.LoginTime = UnityEngine.Time.realtimeSinceStartup*-1f;
		}
		
		private static void LogLoginEnd()
		{
			// If LogLoginStart never ran, this yields the whole time since startup instead of a
			// login duration.
			_trackData.LoginTime = UnityEngine.Time.realtimeSinceStartup + _trackData.LoginTime;
		}
		
		private static void LogGameLoadStart()
		{
			// Uses the same negate-then-add scheme. The value stays negative until LogGameLoadEnd
			// runs, which keeps Flush from sending.
			_trackData.GameLoadTime = UnityEngine.Time.realtimeSinceStartup*-1f;
		}
		
		public static void LogGameLoadEnd()
		{
			// A second call adds the current time again and inflates the value.
			_trackData.GameLoadTime = UnityEngine.Time.realtimeSinceStartup + _trackData.GameLoadTime;
		}

		private static bool Flush()
		{
			JalneLioTracker tracker = S8Logger.Instance.GetTrackerWithCategory(CAT_STARTUP_TIMEV2);
			// A missing tracker returns false, so the flush subscription stays in place.
			if (tracker == null) return false; //This tracker is disabled
			
			StartupTimeTrackDataV2 trackData = _trackData;
			// Any unset or still-negative interval blocks sending. For example, a game load still
			// pending at -4.2 returns false.
			if (trackData.UnityLaunchTime <= 0 || trackData.GameLoadTime <= 0 || trackData.LoginTime <= 0) return false;

			trackData.Tracker = tracker;
			trackData.Send();
			return true;
		}
	}
}
