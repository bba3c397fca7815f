/*
 * Defines a diagnostic record (a log type, a stack trace and four free-form values) and a tracker
 * that turns the record into six strings in schema order. SendDiagnosticJalneLioTrackData asks
 * S8Logger for a record in the diagnostics category, fills every field and sends it. If the logger
 * returns no record, nothing is sent and no error is raised.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.JalneLio
{
	public class JalneLioDiagnosticTrackData : JalneLioTrackData
	{
		public string LogType { get; set; } 
		public string StackTrace { get; set; }
		public string Value1 { get; set; }
		public string Value2 { get; set; }
		public string Value3 { get; set; }
		public string Value4 { get; set; }
	}

	public class JalneLioDiagnosticTracker : JalneLioTracker
	{
		public static string CAT_DIAGNOSTICS = "com.belsavel.eng.diagnostics";

		public override Type TrackDataClass
		{
			get
			{
				return typeof(JalneLioDiagnosticTrackData);
			}
		}

		public override bool UseExtendedTrackId
		{
			get
			{
				return true; 
			}
		}

		public override List<string> SchemaKeyArray
		{
			get
			{
				// A new list is built on every read. Its order must line up with the list that
				// ConstructArrayWithTrackData returns.
				return new List<string>() { "LogType", "StackTrace", "Value1", "Value2", "Value3", "Value4"};
			}		}
		
		public override List<string> ConstructArrayWithTrackData (JalneLioTrackData trackingData)
		{
			JalneLioDiagnosticTrackData data = trackingData as JalneLioDiagnosticTrackData; 

			// A null record or one of another type gives an empty list rather than an exception.
			if (data == null)
			{
				return new List<string>();
			}

			// Every field except LogType has null replaced by an empty string, so only LogType can
			// appear as null in the list.
			List<string> array = new List<string>() 
			{ 
				data.LogType,
				data.StackTrace ?? string.Empty,
				data.Value1  ?? string.Empty,
				data.Value2 ?? string.Empty,
				data.Value3 ?? string.Empty,
				data.Value4 ?? string.Empty,
			};
			return array;
		}

		/// <summary>
		/// The optional values default to empty strings, so a call that passes only a log type
		/// still fills all six columns.
		/// </summary>
		public static void SendDiagnosticJalneLioTrackData(string logType, string stackTrace = "", string value1 = "", string value2 = "", string value3 = "", string value4 = "") 
		{
			JalneLioDiagnosticTrackData logTrackData = S8Logger.Instance.GetTrackDataWithCategory<JalneLioDiagnosticTrackData>(CAT_DIAGNOSTICS);
			if (logTrackData != null) 
			{
				logTrackData.LogType = logType;
				logTrackData.StackTrace = stackTrace;
				logTrackData.Value1 = value1;
				logTrackData.Value2 = value2;
				logTrackData.Value3 = value3;
				logTrackData.Value4 = value4;
				logTrackData.Send();
			}
		}
	}
}
