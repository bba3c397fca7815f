/*
 * Board animation that shakes a target object. MakeObject builds a new host GameObject carrying
 * this component and an AnimationShake. StartAnimation starts the shake together with a coroutine
 * that marks completion after the given duration, and from then on ShouldDestroy reports true.
 */
using UnityEngine;
using System.Collections;

namespace Belsavel.Game
{
	public class BoardAnimationShake : MonoBehaviour, IBoardAnimation
	{
		bool _animationComplete;
		GameObject _targetGameObject;
		float _animationDuration;
		AnimationShake _animation;
		float _magnitude;

		public static BoardAnimationShake MakeObject(GameObject targetGameObject, float duration, float magnitude)
		{
			GameObject obj = new GameObject("Earthquake");
			obj.AddComponent<BoardAnimationShake>();
			obj.AddComponent<AnimationShake>();
			BoardAnimationShake s = obj.GetComponent<BoardAnimationShake>(); 
			s._targetGameObject = targetGameObject;
			s._animation = obj.GetComponent<AnimationShake>(); 
			s._animationDuration = duration;
			s._magnitude = magnitude;
			return s;
		}

		public bool ShouldDestroy()
		{
			if(!_animationComplete)
				return false;
			return true;
		}
	
		public void StartAnimation()
		{
			_animationComplete = false;
			_animation.StartAnimation(_targetGameObject, _animationDuration, _magnitude);
			
			StartCoroutine(WaitAnimation());
		}

		private IEnumerator WaitAnimation()
		{
			// Completion is purely time-based from the start call, and the shake component is
			// never asked whether it has finished.
			yield return new WaitForSeconds(_animationDuration);
			_animationComplete = true;			
		}

		public void Destroy()
		{
			// Destroys the whole host GameObject, including its AnimationShake.
			Destroy(gameObject);
		}
	}
}
