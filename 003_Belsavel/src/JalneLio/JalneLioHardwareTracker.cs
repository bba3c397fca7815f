/*
 * Reads device hardware details from Unity's SystemInfo, plus a shortened install path, into a
 * record. The tracker turns that record into nine strings in the same order as its schema keys.
 * TrackHardwareConfig asks S8Logger for a record in the hardware category, fills it, sends it, and
 * returns whether a record was obtained.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.JalneLio
{
	#region JalneLioHardwareTrackData
	public class JalneLioHardwareTrackData : JalneLioTrackData
	{
		public string	DeviceModel				{ get; set; }
		public string	ProcessorType			{ get; set; }
		public int		ProcessorCount			{ get; set; }
		public int		ProcessorFrequency		{ get; set; }
		public int		MemorySize				{ get; set; }

		public string	GraphicsDeviceVendor	{ get; set; }
		public string	GraphicsDeviceName		{ get; set; }
		public int		GraphicsMemorySize		{ get; set; }
		
		public string	InstallLocation			{ get; set; }
	}
	#endregion
	
	#region JalneLioHardwareTracker
	public class JalneLioHardwareTracker : JalneLioTracker
	{
		#region JalneLioHardwareTracker-specific members
		public const string		CAT_HARDWARE	= "com.belsavel.prod.hardware";
		#endregion
		
		#region JalneLioTracker Overrides
		public override Type		TrackDataClass			{ get { return typeof(JalneLioHardwareTrackData); } }
		
		/// <summary>
		/// The list is built on the first read and kept for the life of the tracker instance. Every
		/// later read returns that same list object.
		/// </summary>
		private List<string> _schemaArray = null;
		
		public override List<string> SchemaKeyArray
		{
			get
			{
				if (_schemaArray == null)
				{
					_schemaArray = new List<string>() { 
						"DeviceModel",
						"ProcessorType",
						"ProcessorCount",
						"ProcessorFrequency",
						"MemorySize",
						
						"GraphicsDeviceVendor",
						"GraphicsDeviceName",
						"GraphicsMemorySize",
						
						"InstallLocation"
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
			JalneLioHardwareTrackData trackData = trackingData as JalneLioHardwareTrackData;
			if (trackData == null)
			{
				return new List<string>();
			}

			// Integer fields are converted with ToString. String fields turn null into an empty
			// string, so the list always has nine entries.
			List<string> array = new List<string>() 
			{ 
				trackData.DeviceModel		?? string.Empty,
				trackData.ProcessorType		?? string.Empty,
				trackData.ProcessorCount 	.ToString(),
				trackData.ProcessorFrequency.ToString(),
				trackData.MemorySize		.ToString(),
				
				trackData.GraphicsDeviceVendor	?? string.Empty,
				trackData.GraphicsDeviceName	?? string.Empty,
				trackData.GraphicsMemorySize	.ToString(),
				
				trackData.InstallLocation ?? string.Empty
			};
			
			
			return array;
		}
		#endregion
		
		#region JalneLioHardwareTracker specific methods
		public static bool TrackHardwareConfig()
		{
            JalneLioHardwareTrackData trackData = S8Logger.Instance.GetTrackDataWithCategory<JalneLioHardwareTrackData>(CAT_HARDWARE);
			if (trackData == null)
			{
				// With no record from the logger, nothing is sent and the caller sees false.
				return false;
			}

			trackData.DeviceModel				= SystemInfo.deviceModel;
			trackData.ProcessorType				= SystemInfo.processorType;
			trackData.ProcessorCount			= SystemInfo.processorCount;
			trackData.ProcessorFrequency		= SystemInfo.processorFrequency;
			trackData.MemorySize				= SystemInfo.systemMemorySize;
			
			trackData.GraphicsDeviceVendor		= SystemInfo.graphicsDeviceVendor;
			trackData.GraphicsDeviceName		= SystemInfo.graphicsDeviceName;
			trackData.GraphicsMemorySize		= SystemInfo.graphicsMemorySize;
			
			string path = Application.dataPath;
			// The search starts at index 1, so a leading '/' is skipped and only the first path
			// segment is kept. For example, "/Users/x/Game/Data" finds '/' at index 6 and gives
			// "/Users". With no second '/', IndexOf returns -1 and the whole path is used.
			int idx = path.IndexOf(value:'/', startIndex:1);
			string installDirectory = path;
			if (idx > 0) installDirectory = path.Substring(0, idx);
			
			trackData.InstallLocation			= installDirectory;			
			
			// Now actually send the msg
			trackData.Send();			
			
			return true;
		}		
		#endregion
	}
	#endregion
}
