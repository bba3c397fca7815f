/*
 * Camera state that moves the camera between two positions over a duration, optionally turning it,
 * and calls a completion action once. A Play call puts the camera at the start pose at once and
 * arms the animation. Each OnFixedUpdateState then adds the fixed step to the elapsed time and
 * eases position and angles with SmoothStep until the duration is reached. Entering the state
 * stores the camera's current pose in the cache properties. Exiting stops any running animation
 * without calling its action.
 */
using System;
using UnityEngine;

namespace Belsavel.CameraTools
{
    /// <summary>
    /// Moves (and turns) the camera from one pose to another over a set time, then calls back.
    /// The pose the camera had on entering the state is kept so callers can animate back to it.
    /// </summary>
    [RequireComponent(typeof(Camera))]
    public class CameraStateAnimateTo : CameraStateBehaviour
    {
        /// <summary>
        /// Used whenever a duration of zero or less is passed; PlayAnimationToPosition always uses
        /// it.
        /// </summary>
        public float defaultDuration = 0.5f;

        private Vector3 _fromPosition, _toPosition, _fromRotation, _toRotation;
        private bool _rotate;
        private float _duration, _elapsed;
        private Action _onComplete;
        private bool _animating;

        public Vector3 CameraCachePosition { get; private set; }
        public Vector3 CameraCacheRotation { get; private set; }
        public bool HasReachedDestination { get; private set; }

        public override CameraState GetStateID()
        {
            return CameraState.AnimateToPosition;
        }

        public override void OnEnterState()
        {
            CameraCachePosition = transform.position;
            CameraCacheRotation = transform.rotation.eulerAngles;
            HasReachedDestination = false;
        }

        public override void OnExitState()
        {
            _animating = false;
        }

        public void PlayAnimationToPosition(Vector3 fromPosition, Vector3 toPosition, Action onComplete)
        {
            Play(fromPosition, toPosition, Vector3.zero, Vector3.zero, false, onComplete, 0f);
        }

        public void PlayAnimationToPositionAndRotation(Vector3 fromPosition, Vector3 toPosition, Vector3 fromRotation, Vector3 toRotation, Action onComplete, float duration = 0f)
        {
            Play(fromPosition, toPosition, fromRotation, toRotation, true, onComplete, duration);
        }

        private void Play(Vector3 fromPosition, Vector3 toPosition, Vector3 fromRotation, Vector3 toRotation, bool rotate, Action onComplete, float duration)
        {
            _fromPosition = fromPosition;
            _toPosition = toPosition;
            _fromRotation = fromRotation;
            _toRotation = toRotation;
            _rotate = rotate;
            _onComplete = onComplete;
            _duration = duration > 0f ? duration : defaultDuration;
            _elapsed = 0f;
            _animating = true;
            HasReachedDestination = false;
            transform.position = fromPosition;
            if (rotate)
            {
                transform.rotation = Quaternion.Euler(fromRotation);
            }
        }

        public override void OnFixedUpdateState()
        {
            if (!_animating)
            {
                return;
            }

            _elapsed += Time.fixedDeltaTime;
            // SmoothStep clamps the ratio to 0..1, so the last step lands exactly on the target.
            // With duration 0.5 and a fixed step of 0.02, step 10 gives a ratio of 0.4, which
            // eases to 0.352 of the way.
            float t = Mathf.SmoothStep(0f, 1f, _duration > 0f ? _elapsed / _duration : 1f);
            transform.position = Vector3.Lerp(_fromPosition, _toPosition, t);
            if (_rotate)
            {
                // Each Euler angle turns the short way round, so going from 350 to 10 degrees
                // passes through 0, not back through 180.
                transform.rotation = Quaternion.Euler(
                    Mathf.LerpAngle(_fromRotation.x, _toRotation.x, t),
                    Mathf.LerpAngle(_fromRotation.y, _toRotation.y, t),
                    Mathf.LerpAngle(_fromRotation.z, _toRotation.z, t));
            }

            if (_elapsed < _duration)
            {
                return;
            }

            _animating = false;
            HasReachedDestination = true;
            // The action is cleared from the field before it runs, so a callback that starts a new
            // animation keeps its own new action.
            Action onComplete = _onComplete;
            _onComplete = null;
            if (onComplete != null)
            {
                onComplete();
            }
        }
    }
}
