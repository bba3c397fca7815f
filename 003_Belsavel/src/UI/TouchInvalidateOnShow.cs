/*
 * Calls InvalidateCurrentTouch on the shared touch input whenever the view on this object begins
 * showing.
 */
using System;
using UnityEngine;

using Belsavel.InputHandling;


namespace Belsavel.UI
{
	public class TouchInvalidateOnShow : MonoBehaviour, IViewEventSubscriber, IViewShowBeginSubscriber
	{
		private void Awake()
		{
			// Without a ViewShowHideHelper on this same object, the component does nothing.
			var helper = GetComponent<ViewShowHideHelper>();
			if (helper != null)
				helper.Subscribe(this);
		}
		
		private void OnDestroy()
		{
			var helper = GetComponent<ViewShowHideHelper>();
			if (helper != null)
				helper.Unsubscribe(this);
		}
		
		public void OnViewShowBegin(GameObject view)
		{
			TouchInput.Instance.InvalidateCurrentTouch();
		}
	}
}
