/*
 * Maps disk-space records to the diskspace category with four columns. Free and total space are
 * already strings and pass through unchanged, while the two Int64 sizes are formatted.
 */
using System;
using System.Collections.Generic;
using Belsavel.Log;
using UnityEngine;

namespace Belsavel.JalneLio
{
	public class DiskSpaceJalneLioTracker : JalneLioTracker
	{
		// Example: com.belsavel.{{appname}}.{{dev|prod}}.{{userid}}.{{datatype}}
		public static string CAT_DISK_SPACE_DATA = "com.belsavel.prod.diskspace";

		public override Type TrackDataClass
		{
			get { return typeof(DiskSpaceTrackData); }
		}
		public override bool UseExtendedTrackId {get {return true;} }

		public override List<string> SchemaKeyArray
		{
			get { return new List<string>{"FreeSpace", "TotalSpace", "DownloadedContentTotalSize", "TotalSpaceInCache"}; }
		}
		
		public override List<string> ConstructArrayWithTrackData(JalneLioTrackData trackingData)
		{
			var data = trackingData as DiskSpaceTrackData;
			// A record of the wrong type gives an empty row instead of an exception.
			if (data == null)
			{
				return new List<string>();
			}
			// Entries are in the same order as SchemaKeyArray.
			List<string> array = new List<string>{data.FreeSpace, data.TotalSpace, data.DownloadedContentTotalSize.ToString(), data.TotalSpaceInCache.ToString()};
			return array;
		}
	}	
}
