/*
 * Moves its GameObject along a quadratic or cubic Bezier curve toward a target, lerping its scale
 * and optionally rotating it around z. Update drives all of this from Time.time. StartAnimation
 * records the target and timing. The first frame after the delay captures the start position and
 * scale and builds the control points, and each later frame derives the curve parameter from the
 * time left. Once the point comes within 0.001 of the target, the object snaps there, stops and
 * invokes the callback.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Belsavel.Game
{
    public class AnimationBezierCurve : MonoBehaviour
    {
        private float _animationDuration = 0f;
        /// <summary>
        /// Half-width of the random offset added to the quadratic control point, on x and y, so the
        /// arc bends by up to 3 units.
        /// </summary>
        private float _arcOffsetRange = 3f;
        private bool _animating = false;
        private Vector3 _startPosition;
        private Vector3 _endPosition;
        private Vector3 _controlPoint;
        private Vector3 _controlPoint2 = new Vector3();
        private float _endTime = 0f;
        /// <summary>
        /// Zero doubles as the signal that the start position and control points still need
        /// capturing; StartAnimation and Reset set it back to zero.
        /// </summary>
        private float _bezierParameter = 0;
        private float _rotation;
        /// <summary>
        /// Horizontal offset applied to both cubic control points.
        /// </summary>
        private float _curveFactor;
        /// <summary>
        /// A value of 4 selects the cubic curve, and any other value selects the quadratic curve.
        /// </summary>
        private int _numberOfControlPoints = 3;

        private Action _callback;

        private float _delay;
        private float _startTime;
        private Vector3 _startScale;
        private Vector3 _endScale;
        /// <summary>
        /// Chooses local or world space both for capturing the start and for writing the position;
        /// scale is always local.
        /// </summary>
        public bool useLocalPosition = false;

        void Update()
        {
            // Nothing moves until the delay has passed since StartAnimation.
            if (!_animating || Time.time - _startTime < _delay) return;

            CurveTowardsDestination();
        }

        /// <summary>
        /// Splits the rotation into half sigmoid and half linear.
        /// </summary>
        private static float ROTATION_SIGMOID_WEIGHT = 0.5f; 

        void CurveTowardsDestination()
        {
            // Get starting position and setup control points
            if (_bezierParameter == 0)
            {
                if (useLocalPosition)
                {
                    _startPosition = gameObject.transform.localPosition;
                    _startScale = gameObject.transform.localScale;
                }
                else
                {
                    _startPosition = gameObject.transform.position;
                    _startScale = gameObject.transform.localScale;
                }
                
                // Control points
                if (_numberOfControlPoints == 4)
                {
                    // Cubic control points keep the y of the start and the end, are shifted on x
                    // by _curveFactor, and get z = 0 from the two-argument constructor.
                    _controlPoint = new Vector3(_startPosition.x + _curveFactor, _startPosition.y);
                    _controlPoint2 = new Vector3(_endPosition.x + _curveFactor, _endPosition.y);
                }
                else
                {
                    // The quadratic control point is the midpoint of start and end, offset
                    // randomly on x and y, so each run arcs differently.
                    _controlPoint = Vector3.Lerp(_startPosition, _endPosition, 0.5f);
                    _controlPoint += new Vector3(Random.Range(-_arcOffsetRange, _arcOffsetRange), Random.Range(-_arcOffsetRange, _arcOffsetRange), 0);
                }
            }

            // update the parametric parameter between [0, 1]
             _bezierParameter = 1 - (_endTime - Time.time) / _animationDuration;

            // Scaling
            gameObject.transform.localScale = Vector3.Lerp(_startScale, _endScale, _bezierParameter);

            // For the rotation animation
            if (_rotation != 0)
            {
                // The sigmoid of 12p - 6 is about 0.0025 at p = 0, 0.5 at p = 0.5 and about 0.9975
                // at p = 1.
                float sigmoidWeight = 1 / (1 + Mathf.Exp(-(_bezierParameter * 12 - 6)));
                float rotationSigmoid = ROTATION_SIGMOID_WEIGHT * sigmoidWeight * _rotation;
                // The two halves add up to a total angle. With rotation 360 the total is 180
                // degrees at p = 0.5 and about 359.6 degrees at p = 1. The rotation is written as
                // an absolute world rotation, replacing any earlier one.
                float rotationLinear = (1 - ROTATION_SIGMOID_WEIGHT) * _bezierParameter * _rotation;
                gameObject.transform.rotation = Quaternion.Euler(0, 0, rotationSigmoid + rotationLinear);
            }

            Vector3 position;

            if (_numberOfControlPoints == 4)
            {
                // _bezierParameter is not clamped here. Vector3.Lerp clamps the scale at _endScale
                // once the parameter passes 1.
                position = Bezier.GetPoint(_startPosition, _controlPoint, _controlPoint2, _endPosition, _bezierParameter);
            }
            else
            {
                position = Bezier.GetPoint(_startPosition, _controlPoint, _endPosition, _bezierParameter);
            }
            
            if (useLocalPosition)
            {
                transform.localPosition = position;
            }
            else
            {
                transform.position = position;
            }
            
            // If the distance between the destination and the current object was close
            // don't curve and animate, just jump right to the destination.
            if (Vector3.Distance(position, _endPosition) < 0.001f)
            {
                if (useLocalPosition)
                {
                    transform.localPosition = _endPosition;
                    
                }
                else
                {
                    gameObject.transform.position = _endPosition;
                }
                
                // The flag is cleared before the callback runs, so a callback that calls
                // StartAnimation again keeps its new state.
                _animating = false;

                if(_callback != null)
                {
                    _callback();
                }
            }
        }

        /// <summary>
        /// This overload leaves _curveFactor, _rotation, _endScale and _numberOfControlPoints as
        /// the last six-argument call set them. Before any such call, _endScale is zero, so the
        /// scale lerps toward zero.
        /// </summary>
        public void StartAnimation(Vector3 endPosition, float animationDuration, float delay = 0f, Action callback = null)
        {
            _animating = true;
            _bezierParameter = 0;
            _endPosition = endPosition;
            _animationDuration = animationDuration;
            _startTime = Time.time;
            // _endTime includes the delay, so the parameter is 0 when the delay ends. For example,
            // with a start of 10, a delay of 1 and a duration of 2, _endTime is 13, and at time 12
            // the parameter is 1 - 1/2 = 0.5.
            _endTime = _startTime + delay + animationDuration;
            _callback = callback;
            _delay = delay;
        }

        /// <summary>
        /// Stops any flight; the next StartAnimation begins a new curve from where the object is.
        /// </summary>
        public void Reset()
        {
            _animating = false;
            _bezierParameter = 0;
            _callback = null;
        }

        /// <summary>
        /// Ends at unit scale.
        /// </summary>
        public void StartAnimation(Vector3 endPosition, float animationDuration, float curveFactor, int numberOfControlPoints, float rotation)
        {
            StartAnimation(endPosition, animationDuration, curveFactor, numberOfControlPoints, rotation, Vector3.one);
        }

        public void StartAnimation(Vector3 endPosition, float animationDuration, float curveFactor, int numberOfControlPoints, float rotation, Vector3 endScale)
        {
            _curveFactor = curveFactor;
            _rotation = rotation;
            _endScale = endScale;
            _numberOfControlPoints = numberOfControlPoints;
            // Starts with no delay and no callback, so this overload cannot take a completion
            // callback.
            StartAnimation(endPosition, animationDuration, 0, null);
        }
    }
}
