using System;
using Belsavel.Core;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace Belsavel.InputHandling
{
	// Ideally this would be an IInputClickHandler that works the same as other click handlers
	// But they are on a superclass that is not flexible enough.
	public class PointerUpButton : SwipeHandler, IPointerDownHandler, IDragHandler, IPointerUpHandler, IDropHandler
	{
		/// <summary>
		/// Shared by every instance and used on each swipe update, so it must be assigned before
		/// the first touch move.
		/// </summary>
		public static ICriterion<SwipeData> IsValidTouchCriteria;

		[SerializeField] // Must serialize because unity fakes private inheritance.
		private PointerUpEvent _onPointerUp = new PointerUpEvent();

		private bool _isValidTouch;

		// Left empty to not affect other event handlers.
		void IPointerDownHandler.OnPointerDown(PointerEventData eventData)
		{
		}

		void IPointerUpHandler.OnPointerUp(PointerEventData eventData)
		{
			// Fires only if the pointer is still over this object at release, so dragging off
			// cancels the press.
			if (eventData.pointerEnter != gameObject)
			{
				return;
			}
			_onPointerUp.Invoke();
		}

		// Left empty to not affect other event handlers.
		void IDragHandler.OnDrag(PointerEventData eventData)
		{
		}

		void IDropHandler.OnDrop(PointerEventData eventData)
		{
			// A drop from another object counts only if the latest swipe update met
			// IsValidTouchCriteria.
			if (!_isValidTouch)
			{
				return;
			}
			// A press that began here is already reported by OnPointerUp; skipping it avoids
			// invoking twice.
			if (eventData.pointerPress == gameObject)
			{
				return;
			}
			_onPointerUp.Invoke();
		}

		private void Awake()
		{
			SwipeUpdated.AddListener(HandleSwipeUpdated);
		}

		private void OnDestroy()
		{
			SwipeUpdated.RemoveListener(HandleSwipeUpdated);
		}

		public void AddListener(UnityAction action)
		{
			_onPointerUp.AddListener(action);
		}

		public void RemoveListener(UnityAction action)
		{
			_onPointerUp.RemoveListener(action);
		}

		private void HandleSwipeUpdated(SwipeData swipeData)
		{
			_isValidTouch = IsValidTouchCriteria.IsCriterionMet(swipeData);
		}

		[Serializable]
		private class PointerUpEvent : UnityEvent
		{
		}
	}
}
