using Belsavel.UI;
using UnityEngine;

namespace Belsavel.UI
{
	// Notification that the hide animation has ended
	public interface IViewHideEndSubscriber : IViewEventSubscriber
	{
		/// <summary>
		/// Receives the GameObject of the view whose hide finished.
		/// </summary>
		void OnViewHideEnd( GameObject view );
	}
}
