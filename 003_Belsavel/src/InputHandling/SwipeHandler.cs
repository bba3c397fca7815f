/*
 * Turns TouchInput's static move, end and cancel events into swipe events on one SwipeData per
 * component, and listens only while enabled. Each move updates the swipe and raises SwipeUpdated.
 * An end raises SwipeEnded if a direction was reached; otherwise it is handled as a cancel and
 * raises SwipeCancelled. Either way the swipe is then reset.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

namespace Belsavel.InputHandling
{
	public class SwipeHandler : MonoBehaviour
	{
		public SwipeEvent SwipeUpdated = new SwipeEvent();
		public SwipeEvent SwipeCancelled = new SwipeEvent();
		public SwipeEvent SwipeEnded = new SwipeEvent();


		[Serializable]
		public class SwipeEvent : UnityEvent<SwipeData>
		{
		}

		private SwipeData _swipe = new SwipeData();

		[Range(0f, 1000f)] public float minSwipeDistance = 100f;

		protected Vector2 StartPosition
		{
			get { return _swipe.StartPosition; }
		}

		private void OnEnable()
		{
			TouchInput.TouchMove += HandleTouchMove;
			TouchInput.TouchEnd += HandleTouchEnd;
			TouchInput.TouchCancel += HandleTouchCancel;
		}

		private void OnDisable()
		{
			TouchInput.TouchMove -= HandleTouchMove;
			TouchInput.TouchEnd -= HandleTouchEnd;
			TouchInput.TouchCancel -= HandleTouchCancel;
		}

		private void OnDestroy()
		{
			TouchInput.TouchMove -= HandleTouchMove;
			TouchInput.TouchEnd -= HandleTouchEnd;
			TouchInput.TouchCancel -= HandleTouchCancel;
		}

		private void HandleTouchMove(TouchInput.TouchEventData eventData)
		{
			if (!ShouldHandleTouchEvent(eventData))
			{
				return;
			}
			_swipe.HandleSwipeUpdated(eventData, minSwipeDistance);
			// Listeners get the same SwipeData instance every time, and it is reset after an end
			// or cancel, so its values must be read inside the callback.
			SwipeUpdated.Invoke(_swipe);
		}

		private void HandleTouchEnd(TouchInput.TouchEventData eventData)
		{
			if (!ShouldHandleTouchEventEnd(eventData))
			{
				return;
			}
			if (!_swipe.IsValid)
			{
				// The cancel path also checks ShouldHandleTouchEvent, so a touch that ends below
				// the swipe distance must pass both filters before SwipeCancelled fires.
				HandleTouchCancel(eventData);
			}
			else
			{
				SwipeEnded.Invoke(_swipe);
				_swipe.Reset();
			}
		}

		private void HandleTouchCancel(TouchInput.TouchEventData eventData)
		{
			if (!ShouldHandleTouchEvent(eventData))
			{
				return;
			}
			SwipeCancelled.Invoke(_swipe);
			_swipe.Reset();
		}


		protected virtual bool ShouldHandleTouchEvent(TouchInput.TouchEventData eventData)
		{
			return true;
		}

		protected virtual bool ShouldHandleTouchEventEnd(TouchInput.TouchEventData eventData)
		{
			return true;
		}
	}
}
