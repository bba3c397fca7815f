/*
 * Maps download records to the downloads category with the columns Bytes, Files and Failures. Both
 * file arrays are joined into comma-separated text.
 */
using System;
using System.Collections.Generic;
using Belsavel.Log;

namespace Belsavel.JalneLio
{
	public class DownloadClientTracker : JalneLioTracker
	{
		// Example: com.belsavel.{{appname}}.{{dev|prod}}.{{userid}}.{{datatype}}
		public static string CAT_DOWNLOADS = "com.belsavel.prod.downloads";

		public override System.Type TrackDataClass
		{
			get { return typeof(DownloadClientTrackData); }
		}
		public override bool UseExtendedTrackId {get {return true;} }

		public override List<string> SchemaKeyArray
		{
			get { return new List<string>{"Bytes", "Files", "Failures"}; }
		}
		
		public override List<string> ConstructArrayWithTrackData(JalneLioTrackData trackingData)
		{
			// This is a direct cast, so a record of another type throws InvalidCastException
			// rather than returning an empty row.
			var data = (DownloadClientTrackData)trackingData;
			// A null array becomes an empty string, and {"a","b"} becomes "a,b".
			List<string> array = new List<string>{data.bytesDownloaded.ToString(), data.filesDownloaded == null ? "" : string.Join(",", data.filesDownloaded), data.failedDownloads == null ? "" : string.Join(",", data.failedDownloads)};
			return array;
		}
	}
}
