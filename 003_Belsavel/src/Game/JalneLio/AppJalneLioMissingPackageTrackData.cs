/*
 * Track data for the missing-package category: the dialog action taken and the elapsed time.
 */
using Belsavel.JalneLio;

namespace Belsavel.Game.JalneLio
{
	public class AppJalneLioMissingPackageTrackData : JalneLioTrackData
	{
		public AppJalneLioMissingPackageTrackData() {}

		public float ElapsedTime { get; set; }
		public string DialogAction { get; set; }
	}
}
