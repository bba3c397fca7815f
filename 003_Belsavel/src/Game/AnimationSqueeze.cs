/*
 * Squashes and stretches the object's own scale for a set time: x grows while y shrinks by the
 * same amount, and when the time ends the scale resets to one.
 */
using UnityEngine;

namespace Belsavel.Game
{
	public class AnimationSqueeze : MonoBehaviour
    {
        private float _animationDuration = 0f;
        private bool _animating = false;
        private float _endTime = 0f;

        void Update()
        {
            if (!_animating)
            {
                return;
            }
            else if (Time.time < _endTime)
            {
                Squeeze();
            }
            else
            {
                gameObject.transform.localScale = Vector3.one;

                _animating = false;
            }
        }

        void Squeeze()
        {
            // Per frame interpolation
            float parameter = (_endTime - Time.time)/ _animationDuration;

            // You are so indebted Factor.
            float scaleMultiplier = (1 - parameter) * Mathf.Cos(parameter * Mathf.PI * 4) * parameter;

            // we want the effect to be applied backwards thats why we are doing this
            Vector3 scale = Vector3.one;
            // The scale is built from one, so the original scale is ignored and z stays at 1.
            scale.y = scale.y - scaleMultiplier;
            scale.x = scale.x + scaleMultiplier;

            // object scaling
            gameObject.transform.localScale = scale;
		}

        public void StartAnimation(float animationDuration)
        {
            _animating = true;
            _animationDuration = animationDuration;
            _endTime = Time.time + animationDuration;
        }
    }
}
