/*
 * Forwards the dialog's play button to its controller. Configure must run first, or the press has
 * no controller to call.
 */
namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    using UnityEngine;
    using Belsavel.Core;
    using Belsavel.UI;
    using Belsavel.LimitedTimeEvents.GlobalEvents;

	public class GlobalEventNotEligibleView : MonoBehaviour, IConfigurable<GlobalEventNotEligibleViewController> 
	{
		private GlobalEventNotEligibleViewController _controller;

		public void Configure (GlobalEventNotEligibleViewController inputController) 
		{
			_controller = inputController;
		}

		public void PlayLevelButtonPressed()
		{
			_controller.PlayLevel ();
		}
	}
}
