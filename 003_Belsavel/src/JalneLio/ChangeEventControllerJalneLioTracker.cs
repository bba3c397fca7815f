/*
 * Defines the tracker for the change-event category. It names the record type, lists three schema
 * columns and turns a record into strings in the same order.
 * SendChangeEventControllerJalneLioTrackData fills a record obtained from the logger for that
 * category and sends it.
 */
using System;
using System.Collections.Generic;
using Belsavel.Log;
using Belsavel.Core;

namespace Belsavel.JalneLio
{
	public class ChangeEventControllerJalneLioTracker : JalneLioTracker
	{
		// Example: com.belsavel.{{appname}}.{{dev|prod}}.{{userid}}.{{datatype}}
		public static string CAT_CHANGE_EVENTS = "com.belsavel.prod.change_events";

		public override System.Type TrackDataClass
		{
			get { return typeof(ChangeEventControllerJalneLioTrackData); }
		}
		public override bool UseExtendedTrackId{get {return true;} }

		public override List<string> SchemaKeyArray
		{
			get { return new List<string>{"StackTrace", "TimeStamp", "ChangeEventType"}; }
		}
		
		public override List<string> ConstructArrayWithTrackData(JalneLioTrackData trackingData)
		{
			var data = trackingData as ChangeEventControllerJalneLioTrackData;
			// A record of another type yields an empty row instead of throwing.
			if (data == null)
			{
				return new List<string>();
			}
			
			// Order must match SchemaKeyArray, and a null event type is written as an empty
			// string.
			List<string> array = new List<string>{data.StackTrace, data.TimeStamp.ToString(), data.ChangeEventType ?? string.Empty};
			return array;
		}

		public static void SendChangeEventControllerJalneLioTrackData(string stackTrace, string changeEventType = "")
		{
			var data = S8Logger.Instance.GetTrackDataWithCategory<ChangeEventControllerJalneLioTrackData>(CAT_CHANGE_EVENTS);
			// Nothing is sent when the logger returns no record for the category.
			if (data != null)
			{
				data.StackTrace = stackTrace;
				data.TimeStamp = TimeUtils.Now;
				data.ChangeEventType = changeEventType;
				data.Send();
			}
		}
	}
}
