/*
 * Lets failures be tracked at all times when the app constants allow tracking on the map, and
 * otherwise only while the world map is not active.
 */
using Belsavel.Core;

namespace Belsavel.Game 
{
	public class AppFailureTrackerDelegate : IFailureTrackerDelegate
	{
		public AppFailureTrackerDelegate()
		{
		}

		#region IFailureTrackerDelegate implementation

		public bool ShouldTrackFailures ()
		{
            if(!GameContextModel<AppConstantsMessage, AppConstants>.Instance.ShouldTrackFailuresOnMap)
            {
                return !Singleton<ApplicationController>.Instance.WorldMapController.MapIsActive;
            }
            return true;
		}

		public void Cleanup()
		{
		}

		#endregion
	}
}
