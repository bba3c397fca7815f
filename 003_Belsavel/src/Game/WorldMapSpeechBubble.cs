/*
 * Shows a world map speech bubble whose size grows with its text and whose scale wobbles briefly
 * each time it appears. Awake captures the rect size and scale as defaults, after enlarging the
 * bubble when a font downgrade is required. Setting Text resizes the bubble from those defaults.
 * Show starts a time-based wobble that Update advances each frame until the scale settles back to
 * the default.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using Belsavel.Core;

namespace Belsavel.Game
{
  public class WorldMapSpeechBubble : MonoBehaviour 
  {
    /// <summary>
    /// Wobble length in seconds, and also the divisor that maps elapsed time to the 0–1 time
    /// parameter.
    /// </summary>
    private float _animationDuration = 0.4f;

    private RectTransform _rectTransform;
    private Rect _defaultSize;
    private Vector3 _defaultScale;

    private float _timeParameter;
    private float _endTime;
    private bool _isAnimating;

    public Image bubbleImage;
    public FontController bubbleText;
    public Canvas canvas;

    /// <summary>
    /// Write-only and ignored when bubbleText is unset; value must not be null because its Length
    /// is read.
    /// </summary>
    public string Text
    {
      set
      {
        if (bubbleText != null)
        {
          this.Resize(value.Length);
          bubbleText.text = value;
        }
      }
    }

    void Awake()
    {
      _rectTransform = (RectTransform)this.gameObject.transform;

      // Downgrade required, make the balloon bigger
      if (Belsavel.Core.AppConstants.SharedConstants.Instance.IsFontsDowngradeRequired)
      {
        // The 1.5 growth happens before the defaults are captured, so later resizes scale from the
        // enlarged size.
        _rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _rectTransform.rect.width * 1.5f);
        _rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, _rectTransform.rect.height * 1.5f);

        RectTransform txtRectTransform = (RectTransform)bubbleText.gameObject.transform;
        txtRectTransform.offsetMin = new Vector2(20, -20);
        txtRectTransform.offsetMax = new Vector2(-20, 40);
      }

      _defaultSize = _rectTransform.rect;
      _defaultScale = _rectTransform.localScale;
    }

    private void Resize(int characterCount)
    {
      // Every 40 characters add one default width. For 20 characters the factor is 1.5, giving
      // width ×1.5 and height ×1.05 after the 0.7 factor.
      float scaleFactor = 1 + characterCount / 40.0f;
      _rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _defaultSize.width * scaleFactor);
      _rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, _defaultSize.height * scaleFactor * 0.7f);
    }

    private void Reset()
    {
      _rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _defaultSize.width);
      _rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, _defaultSize.height);
    }

    public void Show()
    {
      if (bubbleImage != null)
      {
        bubbleImage.enabled = true;
      }

      if (bubbleText != null)
      {
        bubbleText.gameObject.SetActive(true);
      }

      this.StartAnimating();
    }

    public void Hide()
    {
      if (bubbleImage != null)
      {
        bubbleImage.enabled = false;
      }

      if (bubbleText != null)
      {
        bubbleText.gameObject.SetActive(false);
      }
    }

    void Update()
    {
      if (!_isAnimating)
        return;

      this.ContinueAnimating();
    }
    
    private void StartAnimating()
    {
      // Time.time is scaled game time, so the wobble does not progress while timeScale is 0.
      _endTime = Time.time + _animationDuration;
      _isAnimating = true;
    }

    private void ContinueAnimating()
    {
      // The parameter runs from 0 at start to 1 at _endTime and is clamped at 1. For example, 0.1
      // s into 0.4 s gives 0.25.
      _timeParameter = Mathf.Min(1.0f, 1 - ((_endTime - Time.time) / _animationDuration));
      float scalingFactor = this.AnimatedScale;
      // The wobble ends when the scale comes out exactly 1, which is certain once the decay term
      // is cut to zero near the end.
      if (scalingFactor != 1.0f)
      {
        _rectTransform.localScale = Vector3.Scale(_defaultScale, new Vector3(scalingFactor, scalingFactor, scalingFactor));
      }
      else
      {
        _rectTransform.localScale = _defaultScale;
        _isAnimating = false;
      }
    }

    private float AnimatedScale
    {
      get
      {
        // The decay (1−t)^4 falls from 1 toward 0. Below 0.01, which is t above about 0.68, it is
        // forced to 0 so the scale becomes exactly 1.
        float fae = Mathf.Pow(1 - _timeParameter, 4);
        if (fae < 0.01f)
          fae = 0.0f;

        // The scale swings up to ±20% around 1 as cos(10t) under the decay. At t=0 it is 1.2, and
        // at t=0.25 it is about 1+0.2·cos(2.5)·0.316 ≈ 0.95.
        float scalingFactor = 1 + 0.2f * Mathf.Cos(_timeParameter * 10) * fae;

        return scalingFactor;
      }
    }
  }
}
