/*
 * Throws its game object from where it sits to a target along a randomly bent curve over a given
 * time. StartAnimation stores both ends and the finish time and sets the curve parameter to zero.
 * Each Update while animating then builds a control point on the first frame, places the object by
 * elapsed time, grows its x and y scale as its z goes negative and stops it at the target.
 * Rotation is separate and spins on each call.
 */
using UnityEngine;

namespace Belsavel.Game
{
    public class AnimationThrownObstacle : MonoBehaviour
    {
        private float _animationDuration;
        private bool _animating;
        private Vector3 _startPosition;
        private Vector3 _endPosition;
        private Vector3 _controlPoint;
        private float _distance;
        private float _endTime;
        private float _bezierParameter;
        private float _angle;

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
                var toControlPoint = new Vector3(Random.Range(0,_distance*0.45f), 0, Random.Range(-_distance, (-_distance)*1.5f));
                var randomRotation = Quaternion.Euler(0, 0, Random.Range(0, 360));
                _controlPoint = halfWay + randomRotation * toControlPoint;
            }
            // Zero at the start time and one at the end time, so a 4-second throw is half done
            // after 2 seconds.
            _bezierParameter = 1-(_endTime - Time.time)/_animationDuration;
            gameObject.transform.position = Bezier.GetPoint(_startPosition, _controlPoint, _endPosition, _bezierParameter);
            var z = 1 - (gameObject.transform.position.z/_distance);
            gameObject.transform.localScale = new Vector3(z, z, 1);
            // The object finishes only within 0.001 of the end, where it snaps exactly onto it.
            if(Vector3.Distance(gameObject.transform.position, _endPosition) < 0.001f)
            {
                gameObject.transform.position = _endPosition;
                _animating = false;
            }

        }

        public Quaternion Rotation()
        {
            // The turn advances by 5 degrees per call and not by time, so three calls give 15
            // degrees.
            _angle += 5f;
            return Quaternion.Euler(0, 0, _angle);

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
