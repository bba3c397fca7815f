using UnityEngine;
using Belsavel.Game;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Game.LimitedTimeEvents.KingOfTheHill;

namespace Belsavel.Game
{
	/// <summary>
	/// State for the world map. On entry it shows a full-screen loader that waits on the map load.
	/// The first entry after launch also scrolls to level 0 and fades out the splash.
	/// </summary>
	public class ApplicationStateBehaviourMap : ApplicationStateBehaviour
	{
		public static readonly string stateName = "Map";

		// The HUD over the map, presented on the first entry; it shows and hides with the map.
		private HUDViewController _hudViewController;

		#region ApplicationStateBehaviour

		public override void OnStateEnter (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			EnterMap();
		}

		#endregion

		private void EnterMap()
		{
			// Read before the flag is cleared, so the dismiss delegate, which runs later, still
			// knows this entry was the first load.
			bool didFirstLoad = applicationController._firstLoad;
			if (didFirstLoad) 
			{
				applicationController._firstLoad = false;
			}
			
			// The HUDs over the map are made once and follow the map's HUD state from then on.
			if (_hudViewController == null)
			{
				_hudViewController = new HUDViewController(applicationController.WorldMapController);
				HUDViewController.Present(_hudViewController);
				KingOfTheHillHUDViewController.Present(new KingOfTheHillHUDViewController());
			}

			// Create the loading screen.
			var loadingScreen = new LoadingFullScreenViewController(
			  Singleton<ApplicationController>.Instance.WorldMapLoadCompletionCoroutine(),
			  /* finish action */ delegate
			  {
				applicationController.SetupMap();
				},
			  /* dismiss action */ delegate
			  {
				if(didFirstLoad)
				{
					// Only the first map entry scrolls to level 0 and removes the splash. Later
					// entries keep the current scroll.
					applicationController.ScrollToLevel(0, false, false);
					RemoveSplash();
				}
				else
				{
					// Later entries open the level just played, without its dialog, which the
					// map's end-of-level states present.
					applicationController.OpenLevelOnMap();
				}
				},
			  null);
			LoadingFullScreenViewController.Present(loadingScreen);
		}
		
		private void RemoveSplash()
		{
			var logoObject = GameObject.FindGameObjectWithTag("LoginSplash");
			if(logoObject != null)
			{
				logoObject.GetOrAddComponent<FadeOutAndSelfDestruct>();
			}
		}
	}
}
