/*
 * Controller for the King of the Hill level start dialog. Present passes it to the view's
 * Configure, which pulls the node layout, the header string and the win character image from it.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Puzzle;
using Belsavel.Currency;
using Belsavel.LimitedTimeEvents;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    public class KingOfTheHillLevelStartViewController : KingOfTheHillLevelProgressViewController
	{
		private KingOfTheHillLevelStartView _levelStartView;
        private SpecialWorldEvent           _limitedTimeEvent;

		public KingOfTheHillLevelStartViewController (KingOfTheHillLevelStartView levelStartView, int currentLevelId,
			int[] levelIdsInWorld) : base (currentLevelId, levelIdsInWorld)
		{
			_levelStartView = levelStartView;
		}
	
		public static void Present(KingOfTheHillLevelStartViewController controller)
		{
			controller.ShowView ();
		}

		private void ShowView()
		{		
			_levelStartView.Configure (this);
		}
		
	    /// <summary>
	    /// Lazily caches the active event the user can join. A null result is not cached, so the
	    /// lookup repeats on each read until an event exists.
	    /// </summary>
	    public SpecialWorldEvent LimitedTimeEvent
        {
	        get
	        {
                if(_limitedTimeEvent == null)
                {
                    _limitedTimeEvent =
                        LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as
                        SpecialWorldEvent;
                }
                
                return _limitedTimeEvent;
            }
        }
        
        public string CharacterImageName
        {
            get
            {
                if (LimitedTimeEvent != null)
                {
                    // The start dialog shows the event's win image, not its lose image.
                    return LimitedTimeEvent.KohCharacterWinImageName;
                }
                
                return null;
            }
        }

		public string HeaderText ()
		{
			// Counts down from the world size once for each level the player has already beaten.
			// Example: 3 levels with 2 beaten gives 1, which selects the singular string key.
			int unplayedLevelCount = _levelIdsInWorld.Length;

			for (int i = 0; i < _levelIdsInWorld.Length; i++)
			{
				if (PuzzleLevelProgressDictionary.Instance.HasBeatenLevel (_levelIdsInWorld [i]))
				{
					unplayedLevelCount--;
				}
			}

			string stringKey = "KOH_LEVEL_START_PRE_GAME:HEADERTEXT";

			if (unplayedLevelCount == 1)
			{
				stringKey += ":SINGULAR";
			}

			// The remaining count is also passed into the localized string.
			return AppStrings.Instance.StringForKey (stringKey, unplayedLevelCount);
		}
	}}
