/*
 * Counts a displayed integer toward a target value frame by frame and writes it as grouped digits
 * through a FontController. SetTextValue always stores the target; if no animation is running, it
 * either starts the coroutine or jumps to the target at once. While an animation runs, later calls
 * only move the target, and the running loop follows it on its next frame, in either direction.
 */
using System;
using System.Collections;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.UI
{
  public class AnimatedNumberFontController : MonoBehaviour
  {
    [SerializeField] private FontController _fontController;
    [SerializeField] private float _animationSpeed;
    [SerializeField] private int _step;

    private int _currentValue;
    private int _targetValue;
    private bool _animating;

    public void Reset()
    {
      _animating = false;
    }

    public void SetTextValue(int value, bool animate = true)
    {
      _targetValue = value;

      if (_animating == false)
      {
        if (animate == true)
        {
          CoroutineHelper.StartCoroutineWithBehaviour(AnimateText(), this, null, false);
        }
        else
        {
          _currentValue = _targetValue;
          UpdateVisibleText();
        }
      }
    }

    private IEnumerator AnimateText()
    {
      _animating = true;

      do
      {
        // Example: 0.016 s × speed 10 × step 50 = 8 per frame. A product below 1 still moves the
        // value by 1 that frame.
        var delta = Math.Max(1, (int)Math.Floor(Time.deltaTime * _animationSpeed * _step));

        if (_targetValue > _currentValue)
        {
          _currentValue = Mathf.Min(_currentValue + delta, _targetValue);
          UpdateVisibleText();
        }
        else if (_targetValue < _currentValue)
        {
          _currentValue = Mathf.Max(_currentValue - delta, _targetValue);
          UpdateVisibleText();
        }
        else
        {
          // The flag is checked after the yield, so the loop ends one frame after the value
          // reaches the target.
          _animating = false;
        }

        yield return CoroutineHelper.WaitForEndOfFrame;
      }
      while (_animating);
    }

    private void UpdateVisibleText()
    {
      _fontController.text = _currentValue.ToString("N0");
    }
  }
}
