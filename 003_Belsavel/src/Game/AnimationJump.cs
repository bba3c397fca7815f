/*
 * Makes the object hop from its current world position to a target over a fixed duration. Each
 * Update before the end time moves it linearly, lifts y and enlarges the scale along a parabola
 * that peaks at mid-time, and can spin it one full turn in a random direction. When Time.time
 * reaches the end, the object snaps to the target with unit scale and identity local rotation, and
 * the animation stops.
 */
using UnityEngine;

namespace Belsavel.Game
{
    public class AnimationJump : MonoBehaviour
    {
        private float _animationDuration = 0f;
        private bool _animating = false;
        private Vector3 _startPosition;
        private Vector3 _endPosition;
        private Vector3 _controlPoint;
        private float _endTime = 0f;
        private float _startTime;
        private float _jumpHeight;
        private int _rotationCount;

        void Update()
        {
            if (!_animating)
            {
                return;
            }
            else if (Time.time < _endTime)
            {
                JumpTowardsDestination();
            }
            else
            {
                gameObject.transform.position = _endPosition;
                gameObject.transform.localScale = Vector3.one;
                gameObject.transform.localRotation = Quaternion.identity;

                _animating = false;
            }
        }

        void JumpTowardsDestination()
        {
            // Per frame interpolation
            float parameter = (Time.time - _startTime) / _animationDuration;
            Vector3 interpolatedPosition = _startPosition * (1 - parameter) + _endPosition * (parameter);

            // You are so indebted Factor.
            float scaleAndHeightMultiplier = (1 - (2 * parameter - 1) * (2 * parameter - 1)) * _jumpHeight;

            // The scale is built from one, not from the object's own scale, and the end step
            // resets it to one.
            Vector3 scale = new Vector3(1, 1, 1) * (1 + scaleAndHeightMultiplier);
            interpolatedPosition.y = interpolatedPosition.y + scaleAndHeightMultiplier;

            // object scaling
            gameObject.transform.localScale = scale;

            // Update the movement of the object being animated
            gameObject.transform.position = interpolatedPosition;

            if (_rotationCount != 0) 
            {
                // Sets the world z rotation to p * 360 * _rotationCount, which makes one full turn
                // clockwise or counterclockwise over the hop.
                gameObject.transform.rotation = Quaternion.Euler(new Vector3(0, 0, parameter * 360 * _rotationCount));
            }
        }

        public void StartAnimation(Vector3 endPosition, float animationDuration, bool rotate, float jumpHeight)
        {
            _animating = true;
            // The start position is captured now, so a move made before the next Update is
            // overwritten by the jump.
            _startPosition = gameObject.transform.position;
            _endPosition = endPosition;
            _animationDuration = animationDuration;
            _endTime = Time.time + animationDuration;
            _startTime = Time.time;
            _jumpHeight = jumpHeight;

            if (rotate)
            {
                _rotationCount = 1;
                // The integer overload of Random.Range returns 0 or 1, so each direction has an
                // even chance.
                if (Random.Range(0, 2) == 0)
                {
                    _rotationCount *= -1;
                }
            }
            else
            {
                _rotationCount = 0;
            }
        }
    }
}
