using Belsavel.UI;
using UnityEngine;

namespace Belsavel.UI
{
	// Notification that the show animation has begun
	public interface IViewShowBeginSubscriber : IViewEventSubscriber
	{
		/// <summary>
		/// Receives the GameObject of the view whose show began.
		/// </summary>
		void OnViewShowBegin( GameObject view );
	}
}
