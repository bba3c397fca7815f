/*
 * Bobs another GameObject up and down around the world position it had when StartAnimation ran,
 * using a cosine offset whose strength fades with time. When the duration ends, the target is put
 * back at that stored position.
 */
using UnityEngine;

namespace Belsavel.Game
{
	public class AnimationShake : MonoBehaviour
    {
		void Update()
		{
			if (!_animating) 
			{
				return;
			}
			if (Time.time < _endTime) 
			{
				Shake();
			} 
			else 
			{
                // Putting the target back removes the offset left by the last shake frame.
                _targetGameObject.transform.position = _orgPosition;
				_animating = false;
			}
		}

		void Shake()
		{
			// The parameter falls from 1 at the start to 0 at the end.
			float parameter = 1 - (Time.time - _startTime) / _animationDuration;
			float magnitude = parameter * _magnitude;
            // The offset is -(1 - m) * cos(4 * pi * m) * m. With _magnitude 0.5 the offset starts
            // at -0.25 and fades to 0. A _magnitude of 1 gives an offset of 0 at the start.
            float heightMultiplier = -(1 - magnitude) * Mathf.Cos(magnitude * Mathf.PI * 4) * magnitude;
            
            _targetGameObject.transform.position = new Vector3(_orgPosition.x, _orgPosition.y + heightMultiplier, _orgPosition.z);
		}

        public void StartAnimation(GameObject targetGameObject, float animationDuration, float magnitude)
        {
            _animating = true;
            _animationDuration = animationDuration;
            _startTime = Time.time;
            _endTime = _startTime + animationDuration;
            _magnitude = magnitude;
            _targetGameObject = targetGameObject;
            // This is the position restored at the end, even if something else moves the target in
            // the meantime.
            _orgPosition = _targetGameObject.transform.position;
        }

        private float _animationDuration = 0f;
        private float _magnitude;
        private bool _animating = false;
        private float _endTime = 0f;
        private float _startTime;
        private Vector3 _orgPosition;
        private GameObject _targetGameObject;
    }
}
