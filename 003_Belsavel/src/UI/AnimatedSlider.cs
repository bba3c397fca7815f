/*
 * Moves a UI Slider toward a target value, either at once or through a per-frame coroutine, and
 * switches a list of objects on or off by percentage thresholds. SetSliderValue stores the target
 * and updates visibility immediately. AnimateProgressBar then moves the slider each frame and
 * reads the target again on every frame. A later call therefore retargets the running animation
 * instead of starting a second one while _progressBarMoving is set.
 */
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.UI
{
    /// <summary>
    ///     Common class that builds a progress bar with an indicator that shows animation on set value.
    /// </summary>
    public class AnimatedSlider : MonoBehaviour
    {
        [SerializeField]
        UnityEngine.UI.Slider _slider;

        [SerializeField, Optional]
        GameObject _indicator;

        [Header("Animation Speed Options")]
        [SerializeField]
        float _progressBarSpeed;
        [SerializeField]
        private float _animationDuration;

        float _value;
        bool _progressBarMoving;

        [Header("Enable Objects")]
        public List<GameObject> enableObjects = new List<GameObject>();
        /// <summary>
        /// Thresholds in percent, matched by index to enableObjects; 50 means the object is shown
        /// above a slider value of 0.5.
        /// </summary>
        public List<float> enableObjectPercent = new List<float>();

        [SerializeField]
        bool _useSpeed = true;

        /// <summary>
        ///     Reset animated _slider back to its original position.
        /// </summary>
        public void Reset()
        {
            _slider.value = 0.0f;
            _progressBarMoving = false;
            SetVisibility(0.0f);
        }

        public void SetSliderValue(float value, bool animate = true)
        {
            _value = value;
            SetVisibility(value);
            // Without a fixed speed, animation needs a positive duration because the coroutine
            // divides by it; otherwise the value is set directly.
            if (animate && (_useSpeed || _animationDuration > 0))
            {
                if (!_progressBarMoving)
                {
                    CoroutineHelper.StartCoroutine(AnimateProgressBar());
                }
            }
            else
            {
                _slider.value = value;
            }
        }

        public void BringIndicatorToFront()
        {
            if (_indicator != null)
            {
                _indicator.transform.SetAsLastSibling();
            }
        }

        public void SetVisibility(float value)
        {
            if (enableObjectPercent.Count > 0 && enableObjects.Count > 0)
            {
                for (var i = 0; i < enableObjectPercent.Count; ++i)
                {
                    // Visibility follows the final target, not the animated bar. With a threshold
                    // of 50, a target of 0.6 activates the object, 0.4 deactivates it, and exactly
                    // 0.5 leaves it unchanged.
                    if (enableObjectPercent[i] / 100 < value && enableObjects[i].activeSelf == false)
                    {
                        enableObjects[i].SetActive(true);
                    }
                    if (enableObjectPercent[i] / 100 > value && enableObjects[i].activeSelf == true)
                    {
                        enableObjects[i].SetActive(false);
                    }
                }
            }
        }

        IEnumerator AnimateProgressBar()
        {
            _progressBarMoving = true;

            float speed = _progressBarSpeed;
            if( !_useSpeed )
            {
                // Duration mode fixes the speed once, from the distance at the start: going from
                // 0.2 to 0.8 over 0.5 seconds gives 1.2 per second, about 0.02 per frame at 60
                // fps.
                speed = Mathf.Abs(_slider.value - _value) / _animationDuration;
            }

            do
            {
                float targetValue = _value;
                float delta = Time.deltaTime * speed;
                if (targetValue > _slider.value)
                {
                    _slider.value = Mathf.Min(_slider.value + delta, targetValue);
                }
                else if (targetValue < _slider.value)
                {
                    _slider.value = Mathf.Max(_slider.value - delta, targetValue);
                }
                else
                {
                    // Reaching the target clears the flag, so the loop ends after one more frame
                    // and the next SetSliderValue can start a new coroutine.
                    _progressBarMoving = false;
                }
                yield return CoroutineHelper.WaitForEndOfFrame;
            } while (_progressBarMoving);
        }
    }
}
