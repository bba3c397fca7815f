/*
 * Controller for the King of the Hill lose dialog. It builds on the shared level progress
 * controller. Present hands this controller to the view's Configure, which then reads back node
 * setup, the heart-container flag and the lose image name. Exit and replay requests are delegated
 * to the level completion controller passed into the constructor.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.UI;
using Belsavel.Puzzle;
using Belsavel.Energy;
using Belsavel.LimitedTimeEvents;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillLevelLoseViewController : KingOfTheHillLevelProgressViewController
	{
		private LevelCompletionViewController _controller;
		private KingOfTheHillLevelLoseView _levelLoseView;
		
		private SpecialWorldEvent _limitedTimeEvent;
		
		public KingOfTheHillLevelLoseViewController (LevelCompletionViewController controller, KingOfTheHillLevelLoseView levelLoseView, int currentLevelId, int[] levelIdsInWorld) : base (currentLevelId, levelIdsInWorld)
		{
			_controller = controller;
			_levelLoseView = levelLoseView;
        }

        /// <summary>
        /// Lazily looks up the active event the user can take part in. Only a non-null result is
        /// cached, so while no such event exists, every read queries the manager again and returns
        /// null.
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
        
        public string LoseCharacterImageName
        {
            get
            {
                // Yields null when there is no active special world event; the view treats null or
                // empty as "load no sprite".
                if (LimitedTimeEvent != null)
                {
                    return LimitedTimeEvent.KohCharacterLoseImageName;
                }
                
                return null;
            }
        }
		
		public static void Present(KingOfTheHillLevelLoseViewController controller)
		{
			controller.ShowView ();
		}

		private void ShowView()
		{
			_levelLoseView.Configure (this);
		}
		
		public void ExitToMap()
		{
            _controller.ExitToMap (false, false, 0);
		}
		
		public void ReplayLevel()
		{
            _controller.ReplayLevel (false);
		}

		/// <summary>
		/// On the lose dialog, the node for the current level is the one marked failed. The base
		/// class never reports a failure.
		/// </summary>
		public override bool IsLevelFailed (int index)
		{
			return IsCurrentLevel (index);
		}

		/// <summary>
		/// The lost-heart container is hidden while infinite energy is active.
		/// </summary>
		public bool ShouldShowHeartLostContainer()
		{
			return !EnergyManager.Instance.IsInfiniteEnergyActive ();
		}
	}
}
