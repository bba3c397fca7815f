/*
 * Holds three startup durations. ToString renders them as one labelled line ending in a newline.
 */
using Belsavel.Core;

namespace Belsavel.JalneLio
{
	public class StartupTimeTrackDataV2 : JalneLioTrackData
	{
		public float UnityLaunchTime { get; set; }
		public float LoginTime { get; set; }
		public float GameLoadTime { get; set; }

		public override string ToString ()
		{
			return string.Format ("UnityLaunchTime: {0}, LoginTime: {1}, GameLoadTime: {2}\n", UnityLaunchTime, LoginTime, GameLoadTime);
		}
	}
}
