/*
 * Maps dialog records to the dialog-data category, a four-column schema of name, shown count, and
 * average and maximum load time. Each record becomes strings in that order.
 */
using System;
using System.Collections.Generic;
using Belsavel.Log;

namespace Belsavel.JalneLio
{
	public class DialogJalneLioTracker : JalneLioTracker
	{
		// Example: com.belsavel.{{appname}}.{{dev|prod}}.{{userid}}.{{datatype}}
		public static string CAT_DIALOG_DATA = "com.belsavel.prod.dialog_data";

		public override Type TrackDataClass
		{
			get { return typeof(DialogJalneLioTrackData); }
		}
		public override bool UseExtendedTrackId {get {return true;} }

		public override List<string> SchemaKeyArray
		{
			get { return new List<string>{"Name", "ShownCount", "AvgLoadTime", "MaxLoadTime"}; }
		}
		
		public override List<string> ConstructArrayWithTrackData(JalneLioTrackData trackingData)
		{
			var data = trackingData as DialogJalneLioTrackData;
			// Any record that is not a dialog record gives an empty row.
			if (data == null)
			{
				return new List<string>();
			}

			// A null Name stays null in the row, and the order follows SchemaKeyArray.
			List<string> array = new List<string>{data.Name, data.ShownCount.ToString(), data.AvgLoadTime.ToString(), data.MaxLoadTime.ToString()};
			return array;
		}
	}
}
