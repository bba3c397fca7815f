/*
 * Plays a looping hand-style gesture: fade in at a start point, press down, slide to an end point,
 * lift, fade out, and repeat. StartAnimation stores both points and the image whose alpha and
 * scale are driven. Update then steps through the states, each timed by _currentStateTime, which
 * the _State setter zeroes on every change. The image must be supplied before Update runs in any
 * state but None.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game
{
	public class TutorialArrowAnimationOneDirection : MonoBehaviour 
	{
		private static float _FADE_IN_DURATION = 0.2f;
		private static float _TRANSLATE_SPEED = 2f;
		private static float _FADE_OUT_DURATION = 0.2f;	
		private static float _HAND_LIFT_DURATION = 0.2f;
		private static Vector3 _SCALE_OFFSET = new Vector3(-0.1f,-0.1f,0f);
		private static Vector3 _TARGET_SCALE = new Vector3(0.9f,0.9f,1);
		
		
		[SerializeField]
		private TutorialArrowAnimationOneDirectionState _state;

		private Vector3 _startPosition;
		private Vector3 _endPosition;
		private Image _image;
		private float _currentStateTime;
		private float _translateTime;
		
		/// <summary>
		/// Entering FadeIn puts the arrow back on the start and hides it, so each loop restarts
		/// cleanly; entering Translate sets the slide time from distance over speed.
		/// </summary>
		private TutorialArrowAnimationOneDirectionState _State
		{
			get { return _state; }
			set
			{
				if (_state == value) return;				

				switch (value)
				{
				case TutorialArrowAnimationOneDirectionState.FadeIn:
					gameObject.transform.position = _startPosition;
					SetImageAlpha(0);
					break;
				case TutorialArrowAnimationOneDirectionState.Translate:
					_translateTime = Vector3.Distance(_startPosition, _endPosition) / _TRANSLATE_SPEED;
					break;
				}

				_state = value;
				_currentStateTime = 0;
			}
		}

		public void StartAnimation(Vector3 startPosition_, Vector3 endPosition_, Image image_)
		{
			// Resetting to None first lets the FadeIn assignment pass the setter's same-value
			// check, so a restart always resets position, alpha and timer.
			_state = TutorialArrowAnimationOneDirectionState.None;
			_startPosition = startPosition_;
			_endPosition = endPosition_;
			_image = image_;
			_State = TutorialArrowAnimationOneDirectionState.FadeIn;
		}

		void Update () 
		{
			_currentStateTime += Time.deltaTime;

			switch(_state)
			{
			case TutorialArrowAnimationOneDirectionState.FadeIn:
				SetImageAlpha(_currentStateTime / _FADE_IN_DURATION);
				Color i = _image.color;
				if(i.a >= 1)
					_State = TutorialArrowAnimationOneDirectionState.ScaleDown;
				break;
			case TutorialArrowAnimationOneDirectionState.ScaleDown:
				// Pressing shifts the arrow by (-0.1,-0.1) and shrinks the image to 0.9 over 0.2
				// seconds; the slide then follows that shifted path.
				transform.position = Vector3.Lerp(_startPosition, _startPosition + _SCALE_OFFSET, _currentStateTime / _HAND_LIFT_DURATION);
				_image.transform.localScale = Vector3.Lerp(Vector3.one, _TARGET_SCALE, _currentStateTime / _HAND_LIFT_DURATION);
				if (_currentStateTime >= _HAND_LIFT_DURATION)
					_State = TutorialArrowAnimationOneDirectionState.Translate;
				break;
			case TutorialArrowAnimationOneDirectionState.Translate:
				// From (0,0,0) to (3,4,0) the distance is 5, so at speed 2 the slide takes 2.5
				// seconds and a full loop lasts 0.2+0.2+2.5+0.2+0.2 = 3.3 seconds.
				transform.position = Vector3.Lerp(_startPosition + _SCALE_OFFSET, _endPosition + _SCALE_OFFSET, _currentStateTime / _translateTime);
				if (Vector3.Distance(transform.position, _endPosition + _SCALE_OFFSET) < .01f)
				{
					transform.position = _endPosition + _SCALE_OFFSET;
					_State = TutorialArrowAnimationOneDirectionState.ScaleUp;
				}
				break;
			case TutorialArrowAnimationOneDirectionState.ScaleUp:
				transform.position = Vector3.Lerp(_endPosition + _SCALE_OFFSET, _endPosition, _currentStateTime / _HAND_LIFT_DURATION);
				_image.transform.localScale = Vector3.Lerp(_TARGET_SCALE, Vector3.one, _currentStateTime / _HAND_LIFT_DURATION);
				if (_currentStateTime >= _HAND_LIFT_DURATION)
					_State = TutorialArrowAnimationOneDirectionState.FadeOut;
				break;
			case TutorialArrowAnimationOneDirectionState.FadeOut:
				SetImageAlpha(1 - _currentStateTime / _FADE_OUT_DURATION);
				if (_image.color.a <= 0)
				{
					_State = TutorialArrowAnimationOneDirectionState.FadeIn;
				}
				break;
			}
		}

		private void SetImageAlpha(float alpha)
		{
			// Clamping makes alpha land exactly on 1 or 0, which the FadeIn and FadeOut checks
			// need in order to end those states.
			alpha = Mathf.Clamp(alpha, 0, 1);
			_image.color = new Color(_image.color.r, _image.color.g, _image.color.b, alpha);
		}

		private enum TutorialArrowAnimationOneDirectionState
		{
			None,
			FadeIn,
			ScaleDown,
			Translate,
			ScaleUp,
			FadeOut
		}
	}
}
