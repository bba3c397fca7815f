using System;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.InputHandling
{
	/// <summary>
	/// Turns the first finger (or the left mouse button) into touch events once per frame. The
	/// Unvalidated events always fire; the plain events fire only for a touch that every validator
	/// accepted when it began and that nobody invalidated since.
	/// </summary>
	public class TouchInput : Singleton<TouchInput>
	{
		public class TouchEventData
		{
			public Vector2 TouchPosition;
			public Vector2 TouchDeltaPosition;
			public TouchPhase Phase;
		}

		public static event Action<TouchEventData> TouchBegin = delegate { };
		public static event Action<TouchEventData> TouchMove = delegate { };
		public static event Action<TouchEventData> TouchEnd = delegate { };
		public static event Action<TouchEventData> TouchCancel = delegate { };
		public static event Action<TouchEventData> UnvalidatedTouchBegin = delegate { };
		public static event Action<TouchEventData> UnvalidatedTouchMove = delegate { };
		public static event Action<TouchEventData> UnvalidatedTouchEnd = delegate { };

		public List<TouchValidator> touchValidators = new List<TouchValidator>();

		public static Vector2 TouchPosition { get; private set; }
		public static Vector2 TouchDeltaPosition { get; private set; }
		public static TouchPhase Phase { get; private set; }
		/// <summary>
		/// A touch started this frame.
		/// </summary>
		public static bool IsTouchDown { get; private set; }
		/// <summary>
		/// A touch ended this frame.
		/// </summary>
		public static bool IsTouchUp { get; private set; }
		/// <summary>
		/// A finger is on the screen.
		/// </summary>
		public static bool IsTouching { get; private set; }

		bool _touchValid;
		bool _mouseHeld;
		Vector2 _lastMousePosition;
		readonly TouchEventData _eventData = new TouchEventData();

		/// <summary>
		/// Cancels the touch in progress; it sends no more events until the finger lifts.
		/// </summary>
		public void InvalidateCurrentTouch()
		{
			if (!_touchValid)
			{
				return;
			}
			_touchValid = false;
			if (IsTouching)
			{
				Fill(TouchPhase.Canceled);
				TouchCancel(_eventData);
			}
		}

		void Update()
		{
			bool active;
			TouchPhase phase;
			Vector2 position;
			Vector2 delta;
			if (!ReadInput(out active, out phase, out position, out delta))
			{
				IsTouchDown = false;
				IsTouchUp = false;
				IsTouching = false;
				return;
			}
			Phase = phase;
			TouchPosition = position;
			TouchDeltaPosition = delta;
			IsTouchDown = phase == TouchPhase.Began;
			IsTouchUp = phase == TouchPhase.Ended || phase == TouchPhase.Canceled;
			IsTouching = active && !IsTouchUp;

			Fill(phase);
			switch (phase)
			{
			case TouchPhase.Began:
				_touchValid = AllValidatorsAccept(position);
				UnvalidatedTouchBegin(_eventData);
				if (_touchValid)
				{
					TouchBegin(_eventData);
				}
				break;
			case TouchPhase.Moved:
			case TouchPhase.Stationary:
				UnvalidatedTouchMove(_eventData);
				if (_touchValid)
				{
					TouchMove(_eventData);
				}
				break;
			case TouchPhase.Ended:
				UnvalidatedTouchEnd(_eventData);
				if (_touchValid)
				{
					TouchEnd(_eventData);
				}
				_touchValid = false;
				break;
			case TouchPhase.Canceled:
				UnvalidatedTouchEnd(_eventData);
				if (_touchValid)
				{
					TouchCancel(_eventData);
				}
				_touchValid = false;
				break;
			}
		}

		/// <summary>
		/// The first touch when there is one, otherwise the left mouse button. False when neither
		/// is in use this frame.
		/// </summary>
		bool ReadInput(out bool active, out TouchPhase phase, out Vector2 position, out Vector2 delta)
		{
			if (Input.touchCount > 0)
			{
				Touch touch = Input.GetTouch(0);
				active = true;
				phase = touch.phase;
				position = touch.position;
				delta = touch.deltaPosition;
				return true;
			}
			Vector2 mouse = Input.mousePosition;
			delta = mouse - _lastMousePosition;
			position = mouse;
			active = true;
			phase = TouchPhase.Stationary;
			if (Input.GetMouseButtonDown(0))
			{
				phase = TouchPhase.Began;
				delta = Vector2.zero;
				_mouseHeld = true;
			}
			else if (Input.GetMouseButtonUp(0) && _mouseHeld)
			{
				phase = TouchPhase.Ended;
				_mouseHeld = false;
			}
			else if (_mouseHeld && Input.GetMouseButton(0))
			{
				phase = delta.sqrMagnitude > 0f ? TouchPhase.Moved : TouchPhase.Stationary;
			}
			else
			{
				_mouseHeld = false;
				active = false;
			}
			_lastMousePosition = mouse;
			return active;
		}

		bool AllValidatorsAccept(Vector2 point)
		{
			for (int i = 0; i < touchValidators.Count; i++)
			{
				if (touchValidators[i] != null && !touchValidators[i].IsTouchValid(point))
				{
					return false;
				}
			}
			return true;
		}

		void Fill(TouchPhase phase)
		{
			_eventData.TouchPosition = TouchPosition;
			_eventData.TouchDeltaPosition = TouchDeltaPosition;
			_eventData.Phase = phase;
		}
	}
}
