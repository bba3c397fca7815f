/*
 * Holds one startup timing step: a key, a load step name, elapsed milliseconds, a first-launch
 * flag and a timeout flag.
 */
namespace Belsavel.JalneLio
{
	public class StartupTimeTrackData : JalneLioTrackData
	{
		public string Key { get; set; }
		public string LoadStep { get; set; }
		public long StartupTimeMilliSec { get; set; }
		public bool IsFirstLaunch { get; set; }
		public bool TimedOut { get; set; }
	}
}
