/*
 * Moves its game object from its current spot to a target along a randomly bent curve over a set
 * time, and scales it by depth. StartAnimation records both ends and the finish time and resets
 * the curve parameter to zero, so the next Update picks a new control point. Later updates advance
 * the parameter from the clock until the object reaches the target. Rotation gives a heading from
 * the curve's slope.
 */
using UnityEngine;

namespace Belsavel.Game
{
    public class AnimationFirework : MonoBehaviour
    {
        private float _animationDuration;
        private bool _animating;
        private Vector3 _startPosition;
        private Vector3 _endPosition;
        private Vector3 _controlPoint;
        private float _distance;
        private float _endTime;
        private float _bezierParameter;

        private void Update()
        {
            if(!_animating)
            {
                return;
            }
            CurveTowardsDestination();
        }

        private void CurveTowardsDestination()
        {
            if(_bezierParameter == 0)
            {
                _distance = Vector3.Distance(_startPosition, _endPosition);
                var halfWay = Vector3.Lerp(_startPosition, _endPosition, 0.5f);
                // Sideways by up to 0.45 of the distance and along negative z by one to one and a
                // half distances; the z-axis turn below keeps this z part.
                var toControlPoint = new Vector3(Random.Range(0,_distance*0.45f), 0, Random.Range(-_distance, (-_distance)*1.5f));
                var randomRotation = Quaternion.Euler(0, 0, Random.Range(0, 360));
                _controlPoint = halfWay + randomRotation * toControlPoint;
            }
            // Elapsed fraction: with duration 2 and end time 10, at time 9 this is 1 - 1/2 = 0.5.
            _bezierParameter = 1-(_endTime - Time.time)/_animationDuration;
            gameObject.transform.position = Bezier.GetPoint(_startPosition, _controlPoint, _endPosition, _bezierParameter);
            // With both ends at z 0, a point at z -5 on a curve of distance 10 gives scale 1.5.
            var z = 1 - (gameObject.transform.position.z/_distance);
            gameObject.transform.localScale = new Vector3(z, z, 1);
            if(Vector3.Distance(gameObject.transform.position, _endPosition) < 0.001f)
            {
                // The object stops only once it comes within 0.001 of the end; then it is snapped
                // exactly onto it.
                gameObject.transform.position = _endPosition;
                _animating = false;
            }

        }

        public int RandomSign()
        {
            // Random.Range(0,2) yields 0 or 1, so this returns -1 or 1.
            return Random.Range(0,2)*2-1;
        }

        public Quaternion Rotation()
        {
            var offset = Bezier.GetFirstDerivative(_startPosition, _controlPoint, _endPosition, _bezierParameter) - new Vector3(1,1,0);
            var starRotation = Quaternion.Euler(0, 0, 45);
            var rotation = Quaternion.LookRotation(-offset, Vector3.forward);
            // Only the z and w parts are kept, so the result turns about the z axis alone before
            // the 45-degree offset is added.
            rotation.x = 0;
            rotation.y = 0;
            return rotation * starRotation;
        }

        public void StartAnimation(Vector3 endPosition, float animationDuration)
        {
            _animating = true;
            _bezierParameter = 0;
            _startPosition = gameObject.transform.position;
            _endPosition = endPosition;
            _animationDuration = animationDuration;
            _endTime = Time.time + _animationDuration;
        }

    }
}
