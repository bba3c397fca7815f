/*
 * Maps frame-rate records to the versioned frame_ratev2 category. Each row has two summary columns
 * followed by thirteen FPS bucket columns, from 0-4 up to 60+, so every record becomes fifteen
 * strings.
 */
using System;
using System.Collections.Generic;
using Belsavel.Log;
using Belsavel.Core;
using Belsavel.PerformanceTracking;
using UnityEngine;

namespace Belsavel.JalneLio
{
	public class FPSClientTracker : JalneLioTracker
	{
		// Example: com.belsavel.{{appname}}.{{dev|prod}}.{{userid}}.{{datatype}}
		public static string CAT_FRAME_RATE = "com.belsavel.prod.frame_ratev2"; //Versioned!

		public override System.Type TrackDataClass
		{
			get { return typeof(FPSClientTrackData); }
		}
		public override bool UseExtendedTrackId {get {return true;} }

		public override List<string> SchemaKeyArray
		{
			// The bucket keys are listed in index order, so column i+2 holds FPSBucketData[i].
			get { return new List<string>{"TimeSinceTrackingStart", "TimeSpentObserving",
					"0-4", "5-9", "10-14", "15-19", "20-24", "25-29", "30-34", "35-39", "40-44", "45-49", "50-54", "55-59", "60+"}; }
		}
		
		public override List<string> ConstructArrayWithTrackData(JalneLioTrackData trackingData)
		{
			// This is a direct cast, so a record of another type throws.
			var typedTrackData = (FPSClientTrackData)trackingData;
			// A missing bucket array is treated as empty, and TimeSpentObserving, the sum of all
			// buckets, then reads 0.
			float[] FPSList = typedTrackData.FPSBucketData ?? new float[0];
			// Thirteen fixed lookups keep the row at fifteen entries whatever the array length.
			// Each index is passed to GetValueOrDefault with 0 as the default.
			List<string> array = new List<string>{typedTrackData.TimeSinceTrackingStart.ToString(), typedTrackData.TimeSpentObserving.ToString(),
				FPSList.GetValueOrDefault(0, 0f).ToString(), FPSList.GetValueOrDefault(1, 0f).ToString(),
				FPSList.GetValueOrDefault(2, 0f).ToString(), FPSList.GetValueOrDefault(3, 0f).ToString(),
				FPSList.GetValueOrDefault(4, 0f).ToString(), FPSList.GetValueOrDefault(5, 0f).ToString(),
				FPSList.GetValueOrDefault(6, 0f).ToString(), FPSList.GetValueOrDefault(7, 0f).ToString(),
				FPSList.GetValueOrDefault(8, 0f).ToString(), FPSList.GetValueOrDefault(9, 0f).ToString(),
				FPSList.GetValueOrDefault(10, 0f).ToString(), FPSList.GetValueOrDefault(11, 0f).ToString(),
				FPSList.GetValueOrDefault(12, 0f).ToString()
			};
			return array;
		}
	}
}
