/*
 * Defines a tutorial progress record (tutorial id, step id and action) and a tracker that turns it
 * into three strings in the same order as its schema keys.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.JalneLio
{
	public class JalneLioTutorialTrackData : JalneLioTrackData
	{
		public int		TutorialId	{ get; set; }
		public int		StepId		{ get; set; }
		public string	Action		{ get; set; }
	}

	public class JalneLioTutorialTracker : JalneLioTracker
	{
		public const string CAT_TUTORIAL = "com.belsavel.prod.tutorial";

		public override Type		TrackDataClass			{ get { return typeof(JalneLioTutorialTrackData); } }
		
		public override List<string> SchemaKeyArray
		{
			get
			{
				return new List<string>() { 
					"TutorialId",       
					"StepId",          
					"Action"
				};
			}		
		}

		public override bool UseExtendedTrackId
		{
			get
			{
				return true;
			}
		}

		public override List<string> ConstructArrayWithTrackData (JalneLioTrackData trackingData)
		{
			// The direct cast throws for records of other types. The two ids become decimal
			// strings and a null Action becomes an empty string.
			JalneLioTutorialTrackData data = (JalneLioTutorialTrackData)trackingData;
			
			List<string> array = new List<string>()
			{
				data.TutorialId.ToString(),
				data.StepId.ToString(),
				(data.Action == null) ? string.Empty : data.Action
			};
			return array;
		}
	}
}
