/*
 * Maps draw-call records to the draw_call category with two columns, writing both float counts as
 * strings.
 */
using System;
using System.Collections.Generic;
using Belsavel.Log;

namespace Belsavel.JalneLio
{
	public class DrawCallClientTracker : JalneLioTracker
	{
		// Example: com.belsavel.{{appname}}.{{dev|prod}}.{{userid}}.{{datatype}}
		public static string CAT_DRAW_CALL = "com.belsavel.prod.draw_call";

		public override System.Type TrackDataClass
		{
			get { return typeof(DrawCallClientTrackData); }
		}
		public override bool UseExtendedTrackId {get {return true;} }

		public override List<string> SchemaKeyArray
		{
			get { return new List<string>{"DrawCallCount", "BatchCallCount"}; }
		}
		
		public override List<string> ConstructArrayWithTrackData(JalneLioTrackData trackingData)
		{
			// This is a direct cast, so a record of another type throws instead of yielding an
			// empty row.
			var data = (DrawCallClientTrackData)trackingData;
			// Order matches SchemaKeyArray: draw calls first, then batches.
			List<string> array = new List<string>{data.drawCallCount.ToString(), data.batchCallCount.ToString()};
			return array;
		}
	}
}
