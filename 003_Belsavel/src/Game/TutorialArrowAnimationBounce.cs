/*
 * Moves a tutorial arrow back and forth in an endless bounce beside a target. StartAnimation
 * places the arrow one unit beyond the target's span and enters TranslateTo. Update then eases it
 * toward a point 0.2 units closer and back again, while the _State setter times each leg and
 * resets the clock on every change.
 */
using UnityEngine;

namespace Belsavel.Game
{
	public class TutorialArrowAnimationBounce : MonoBehaviour 
	{
		private static float _TUTORIAL_BOUNCE_OFFSET = 0.2f;
		private static float _TRANSLATE_SPEED = 1f;

		[SerializeField] 
		private TutorialArrowAnimationBounceState _state;
		
		private Vector3 _startPosition;
		private Vector3 _endPosition;
		private float _currentStateTime;
		private float _translateTime;

		
		/// <summary>
		/// Each leg takes distance over speed, 0.2 / 1 = 0.2 seconds; assigning the current state
		/// again returns early and leaves the timer running.
		/// </summary>
		private TutorialArrowAnimationBounceState _State
		{
			get { return _state; }
			set
			{
				if (_state == value) return;				

				switch (value)
				{
				case TutorialArrowAnimationBounceState.TranslateTo:
					_translateTime = Vector3.Distance(_startPosition, _endPosition) / _TRANSLATE_SPEED;
					break;
				case TutorialArrowAnimationBounceState.TranslateBack:
					_translateTime = Vector3.Distance(_startPosition, _endPosition) / _TRANSLATE_SPEED;
					break;
				}

				_state = value;
				_currentStateTime = 0;
			}
		}

		public void StartAnimation(Vector3 startPosition_, bool vertical, Vector3[] worldCorners)
		{
			if (vertical)
			{
				// Vertical: the arrow sits above by the y-span between corners 0 and 2 plus one; a
				// span of 2 from (0,0,0) gives start (0,3,0) and end (0,2.8,0).
				_startPosition = new Vector3(startPosition_.x, startPosition_.y + Mathf.Abs(worldCorners[0].y - worldCorners[2].y) + 1, startPosition_.z);
				_endPosition = _startPosition + new Vector3(0, - _TUTORIAL_BOUNCE_OFFSET, 0);
			}
			else
			{
				// Horizontal: the arrow sits left by the x-span between corners 1 and 2 plus one,
				// and bounces right toward the target.
				_startPosition = new Vector3(startPosition_.x - Mathf.Abs(worldCorners[1].x - worldCorners[2].x) - 1, startPosition_.y, startPosition_.z);
				_endPosition = _startPosition + new Vector3(_TUTORIAL_BOUNCE_OFFSET, 0, 0);
			}
			transform.position = _startPosition;
			_State = TutorialArrowAnimationBounceState.TranslateTo;
		}

		void Update () 
		{
			_currentStateTime += Time.deltaTime;

			// In None nothing moves, so the arrow stays idle until StartAnimation runs.
			switch(_state)
			{
			case TutorialArrowAnimationBounceState.TranslateTo:
				transform.position = Vector3.Lerp(_startPosition, _endPosition, _currentStateTime / _translateTime);
				if (Vector3.Distance(transform.position, _endPosition) < .01f)
				{
					transform.position = _endPosition;
					_State = TutorialArrowAnimationBounceState.TranslateBack;
				}
				break;
			case TutorialArrowAnimationBounceState.TranslateBack:
				transform.position = Vector3.Lerp(_endPosition, _startPosition, _currentStateTime / _translateTime);
				if (Vector3.Distance(transform.position, _startPosition) < .01f)
				{
					transform.position = _startPosition;
					_State = TutorialArrowAnimationBounceState.TranslateTo;
				}
				break;
			}
		}

		private enum TutorialArrowAnimationBounceState
		{
			None,
			TranslateTo,
			TranslateBack
		}
	}
}
