/*
 * Notified with the view GameObject when that view is dismissed.
 */
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.UI
{
	public interface IViewDismissSubscriber : IViewEventSubscriber
	{
		void OnViewDismiss( GameObject view );
	}
}
