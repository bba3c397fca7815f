/*
 * Holds statistics for one dialog: its name, how often it was shown, and its average and maximum
 * load times.
 */
using UnityEngine;

namespace Belsavel.JalneLio
{
	public class DialogJalneLioTrackData : JalneLioTrackData
	{
		public string Name { get; set; }
		public int ShownCount { get; set; }
		public long AvgLoadTime { get; set; }
		public long MaxLoadTime { get; set; }
	}
}
