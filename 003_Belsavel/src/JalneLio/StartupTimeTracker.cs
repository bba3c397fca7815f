/*
 * Maps startup-step records to the startup_time category with five columns. Null or empty strings
 * become empty text, and the two flags become lowercase "true" or "false".
 */
using System;
using System.Collections.Generic;
using Belsavel.Log;
using UnityEngine;

namespace Belsavel.JalneLio
{
	public class StartupTimeTracker : JalneLioTracker
	{
		// Example: com.belsavel.{{appname}}.{{dev|prod}}.{{userid}}.{{datatype}}
		public const string CAT_STARTUP_TIME = "com.belsavel.prod.startup_time";

		public override bool UseExtendedTrackId {get {return true;} }
		
		public override System.Type TrackDataClass
		{
			get { return typeof(StartupTimeTrackData); }
		}

		public override List<string> SchemaKeyArray
		{
			get { return new List<string>{"Key", "LoadStep", "StartupTimeMilliSec", "IsFirstLaunch", "TimedOut"}; }
		}
		
		public override List<string> ConstructArrayWithTrackData(JalneLioTrackData trackingData)
		{
			var data = trackingData as StartupTimeTrackData;
			// A record of the wrong type gives an empty row.
			if (data == null)
			{
				return new List<string>();
			}
			// The row follows SchemaKeyArray order. For example, a timed-out step with a null key
			// gives "", the step, the milliseconds, "false" and "true".
			List<string> array = new List<string>{
				string.IsNullOrEmpty(data.Key) ? string.Empty : data.Key,
				string.IsNullOrEmpty(data.LoadStep) ? string.Empty : data.LoadStep,
				data.StartupTimeMilliSec.ToString(),
				data.IsFirstLaunch ? "true" : "false",
				data.TimedOut ? "true" : "false"
			};
			return array;
		}
	}
}
