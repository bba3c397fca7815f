/*
 * Extends StandaloneInputModule to log taps made with the first touch. When that touch begins, it
 * stores the last pointer data's entered, pressed and hovered objects. When the touch ends, it
 * raycasts at the release point and logs through JalneLioTouchTracker only if the topmost hit is
 * the object entered at the start, then clears the stored state.
 */
using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;
using UnityEngine.EventSystems;
using Belsavel.JalneLio;

namespace Belsavel.InputHandling
{
	public class TrackingInputModule : StandaloneInputModule
	{
		private GameObject _objectEntered;
		private GameObject _objectPressed;
		private List<GameObject> _hovered;


		protected override void Awake()
		{
			UnityLifecycleHelper.RegisterForUpdate(HandleUpdate);
		}

		protected override void OnDestroy()
		{
			UnityLifecycleHelper.UnregisterForUpdate(HandleUpdate);
		}

		private void HandleUpdate()
		{
			int touchId = -1;
			if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
			{
				touchId = Input.GetTouch(0).fingerId;
				PointerEventData lastPointerEvent = base.GetLastPointerEventData(touchId);
				if (lastPointerEvent != null)
				{
					_objectEntered = lastPointerEvent.pointerEnter;
					_objectPressed = lastPointerEvent.pointerPress;
					_hovered = lastPointerEvent.hovered;
				}
				return;
			}

			if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				touchId = Input.GetTouch(0).fingerId;
				PointerEventData data = null;
				// Passing true creates pointer data for this finger if none exists yet.
				base.GetPointerData(touchId, out data, true);
				if (data != null)
				{
					data.position = Input.GetTouch(0).position;
					var raycastResults = new List<RaycastResult>();
					EventSystem.current.RaycastAll(data, raycastResults);
					RaycastResult raycastResult = BaseInputModule.FindFirstRaycast(raycastResults);
					// Unity's overloaded null check also treats destroyed objects as null, so a
					// target destroyed during the touch is not logged.
					if (_objectPressed != null && _objectEntered != null && raycastResult.gameObject != null && raycastResult.gameObject == _objectEntered)
					{
						JalneLioTouchTracker.LogTouch(raycastResult.gameObject, data.position, _hovered);
					}
				}
				_objectEntered = null;
				_objectPressed = null;
				_hovered = null;
			}
		}
	}
}
