/*
 * Records the screen orientation as "P" or "L", together with a channel label, and sends it
 * through S8Logger's orientation category. The tracker turns the record into two strings in schema
 * order. LogInitialOrientation and LogOrientationChange both read the current orientation and
 * differ only in the label: "Initial" or "Change".
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.JalneLio
{
	#region JalneLioOrientationTrackData
	public class JalneLioOrientationTrackData : JalneLioTrackData
	{
		public string		Channel				{ get; set; }
		public string		Orientation			{ get; set; }
	}
	#endregion
	
	#region JalneLioOrientationTracker
	public class JalneLioOrientationTracker : JalneLioTracker
	{
		#region JalneLioOrientationTracker-specific members
		public const string		CAT_ORIENTATION	= "com.belsavel.prod.orientation";
		#endregion
		
		#region JalneLioTracker Overrides
		public override Type		TrackDataClass			{ get { return typeof(JalneLioOrientationTrackData); } }
		
		private List<string> _schemaArray = null;
		
		public override List<string> SchemaKeyArray
		{
			get
			{
				if (_schemaArray == null)
				{
					_schemaArray = new List<string>() { 
						"Channel",
						"Orientation",
					};
				}
				
				return _schemaArray;
			}		
		}

		public override bool UseExtendedTrackId
		{
			get
			{
				return true;
			}
		}

		// The order of items in this array corresponds to the order in SchemaKeyArray (above).
		public override List<string> ConstructArrayWithTrackData (JalneLioTrackData trackingData)
		{
			// This is a direct cast, not an "as" check. A record of another type throws
			// InvalidCastException, and a null record throws NullReferenceException when its
			// fields are read.
			JalneLioOrientationTrackData trackData = (JalneLioOrientationTrackData) trackingData;

			List<string> array = new List<string>() 
			{ 
				trackData.Channel		?? string.Empty,
				trackData.Orientation	?? string.Empty
			};
			
			return array;
		}
		#endregion
		
		#region Orientation-specific methods
		public static string GetCurrentOrientation()
		{
			// The result is "P" when DeviceUtils reports a portrait game orientation and "L" in
			// every other case.
			return DeviceUtils.IsGamePortraitOrientation() ? "P" : "L";
		}

		public static void LogInitialOrientation()
		{
			LogOrientation ("Initial", GetCurrentOrientation());
		}

		public static void LogOrientationChange()
		{
			LogOrientation ("Change", GetCurrentOrientation());
		}

		/// <summary>
		/// If the logger has no record for the category, the method returns without sending
		/// anything.
		/// </summary>
		public static void LogOrientation(string channel, string orientation)
		{
			JalneLioOrientationTrackData trackData = S8Logger.Instance.GetTrackDataWithCategory<JalneLioOrientationTrackData>(CAT_ORIENTATION);
			if (trackData == null)
			{
				return ;
			}

			trackData.Channel = channel;
			trackData.Orientation = orientation;
			trackData.Send();
		}
		#endregion
	}
	#endregion
}
