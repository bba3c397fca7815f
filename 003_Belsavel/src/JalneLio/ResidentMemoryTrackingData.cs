/*
 * Holds the latest memory sample: resident and total memory, elapsed tracking time and a
 * memory-warning flag.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.JalneLio
{
	public class ResidentMemoryTrackingData : JalneLioTrackData
	{
		public float ResidentMemory{ get; set; }
		public float TotalMemory{ get; set; }
		public float TimeSinceTrackingStart{ get; set; }
		public bool DidReceiveMemoryWarning{ get; set; }
	}

}
