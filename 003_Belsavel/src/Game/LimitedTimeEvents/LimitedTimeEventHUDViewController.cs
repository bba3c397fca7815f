/*
 * Sits between the HUD view and the limited-time event manager: the view reports taps and
 * countdown expiry here, and each call is forwarded to the manager returned by
 * LimitedTimeEventManagerLocator along with the event id.
 */
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.Game.UI;

namespace Belsavel.Game.LimitedTimeEvents
{
	public class LimitedTimeEventHUDViewController
	{
#region private members
		private WorldMapController _worldMapController;
		private LimitedTimeEventHUDView _lteView;
		private bool _isHiding;

#endregion private members
#region create and destroy
		public LimitedTimeEventHUDViewController(LimitedTimeEventHUDView lteView)
		{
			_lteView = lteView;
			// The world map controller is read once from the ApplicationController singleton at
			// construction, so that singleton must be in place before the view's Awake creates
			// this controller.
			_worldMapController = Singleton<ApplicationController>.Instance.WorldMapController;
		}
		#endregion create and destroy

		public bool IsInSpecialRegion()
		{
			return _worldMapController.IsInSpecialWorld();
		}

		public void EnterSpecialWorldTapped(int eventId)
		{
			// When a king-of-the-hill event is active, the tutorial hook fires before the manager
			// handles the tap.
			if (AppLimitedTimeEventUtil.IsKingOfTheHillEventActive()) {
                TutorialAction.OnKingOfTheHillEventHUDButtonPressed();
            }
			
			LimitedTimeEventManagerLocator.GetManager().HandleTimerIconViewHudIconTapped(eventId);
		}
		
		public void LeaveSpecialWorldTapped(int eventId)
		{
		    // Enter and leave both go to the same manager handler; only the event id is passed, so
		    // the manager decides which action applies.
		    LimitedTimeEventManagerLocator.GetManager().HandleTimerIconViewHudIconTapped(eventId);
		}

	    public void HandleEventEndTimeReached()
		{
		    LimitedTimeEventManagerLocator.GetManager().HandleTimerIconViewEndTimeReached(_lteView.EventId);
	    }
	}
}
