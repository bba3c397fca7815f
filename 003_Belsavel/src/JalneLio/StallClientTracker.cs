/*
 * Maps stall records to the stalls category with four columns. The count and three float timings
 * are written as strings in schema order.
 */
using System;
using System.Collections.Generic;
using Belsavel.Log;
using Belsavel.Core;
using Belsavel.PerformanceTracking;
using UnityEngine;

namespace Belsavel.JalneLio
{
	public class StallClientTracker : JalneLioTracker
	{
		// Example: com.belsavel.{{appname}}.{{dev|prod}}.{{userid}}.{{datatype}}
		public static string CAT_STALLS = "com.belsavel.prod.stalls";

		public override System.Type TrackDataClass
		{
			get { return typeof(StallClientTrackData); }
		}
		public override bool UseExtendedTrackId {get {return true;} }

		public override List<string> SchemaKeyArray
		{
			get { return new List<string>{"Stalls", "StallTimeAverage", "StallTimeMax", "StallTimeStdDeviation"}; }
		}
		
		public override List<string> ConstructArrayWithTrackData(JalneLioTrackData trackingData)
		{
			// This is a direct cast, so a record of another type throws InvalidCastException.
			var data = (StallClientTrackData)trackingData;
			// Order must match SchemaKeyArray: count, then average, maximum and standard
			// deviation.
			List<string> array = new List<string>{data.stalls.ToString(), data.stallsAverageTime.ToString(), data.stallsMaxTime.ToString(), data.stallsTimeStdDeviation.ToString()};
			return array;
		}
	}
}
