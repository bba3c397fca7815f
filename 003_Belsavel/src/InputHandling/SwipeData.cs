/*
 * Tracks a single swipe. The first update records the start time and position, and every update
 * moves the end point and recomputes direction bit flags from the start-to-end vector. An axis
 * counts only once it passes the minimum distance, and both axes can be set at once for a
 * diagonal. Reset must run between swipes, because a StartTime of zero is what marks a new one.
 */
using Belsavel.Core;
using Belsavel.InputHandling;
using UnityEngine;

namespace Belsavel.InputHandling
{
	public class SwipeData
	{
		private const int SWIPE_UP = 1;
		private const int SWIPE_DOWN = 2;
		private const int SWIPE_LEFT = 4;
		private const int SWIPE_RIGHT = 8;

		private int _swipeDirection;

		public Vector2 StartPosition { get; private set; }
		public Vector2 EndPosition { get; private set; }
		public Vector2 PrevEndPosition { get; private set; }
		public long StartTime { get; private set; }

		public Vector2 SwipeVector
		{
			get { return EndPosition - StartPosition; }
		}

		public Vector3 SwipeVectorViewportSpace
		{
			get { return Camera.main.ScreenToViewportPoint(SwipeVector); }
		}

		public bool IsValid
		{
			get { return _swipeDirection != 0; }
		}

		public bool IsHorizontal
		{
			get { return IsLeft || IsRight; }
		}

		public bool IsVertical
		{
			get { return IsUp || IsDown; }
		}

		public bool IsLeft
		{
			get { return (_swipeDirection & SWIPE_LEFT) > 0; }
		}

		public bool IsRight
		{
			get { return (_swipeDirection & SWIPE_RIGHT) > 0; }
		}

		public bool IsUp
		{
			get { return (_swipeDirection & SWIPE_UP) > 0; }
		}

		public bool IsDown
		{
			get { return (_swipeDirection & SWIPE_DOWN) > 0; }
		}

		public void Reset()
		{
			StartPosition = Vector2.zero;
			EndPosition = Vector2.zero;
			StartTime = 0;
			_swipeDirection = 0;
		}

		public bool HandleSwipeUpdated(TouchInput.TouchEventData eventData, float minSwipeDistance)
		{
			if (StartTime == 0)
			{
				StartTime = TimeUtils.Now;
				StartPosition = eventData.TouchPosition;
			}
			// On the first update after Reset, this is Vector2.zero.
			PrevEndPosition = EndPosition;
			EndPosition = eventData.TouchPosition;
			Vector2 swipeVector = SwipeVector;
			int horzDirection = 0;
			int vertDirection = 0;
			// Example with minSwipeDistance 100: start (0,0) and end (150,-40) give RIGHT (8) and
			// no vertical flag, since 40 is not over 100, so IsRight, IsHorizontal and IsValid are
			// true. The comparison is strict, so a move of exactly 100 does not count.
			if (Mathf.Abs(swipeVector.x) > minSwipeDistance)
			{
				horzDirection = swipeVector.x > 0 ? SWIPE_RIGHT : SWIPE_LEFT;
			}
			if (Mathf.Abs(swipeVector.y) > minSwipeDistance)
			{
				vertDirection = swipeVector.y > 0 ? SWIPE_UP : SWIPE_DOWN;
			}
			_swipeDirection = vertDirection | horzDirection;
			return IsValid;
		}
	}
}
