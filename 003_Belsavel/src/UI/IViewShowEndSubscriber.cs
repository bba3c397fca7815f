using Belsavel.UI;
using UnityEngine;

namespace Belsavel.UI
{
	// Notification that the show animation has ended
	public interface IViewShowEndSubscriber : IViewEventSubscriber
	{
		/// <summary>
		/// Receives the GameObject of the view whose show finished.
		/// </summary>
		void OnViewShowEnd( GameObject view );
	}
}
