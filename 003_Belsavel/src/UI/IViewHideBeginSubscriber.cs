using Belsavel.UI;
using UnityEngine;

namespace Belsavel.UI
{
	// Notification that the hide animation has begun
	public interface IViewHideBeginSubscriber : IViewEventSubscriber
	{
		/// <summary>
		/// Receives the GameObject of the view whose hide began.
		/// </summary>
		void OnViewHideBegin( GameObject view );
	}
}
