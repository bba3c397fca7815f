/*
 * Holds scale tween settings: either three per-axis curves or one uniform curve, plus a magnitude
 * that defaults to 1. Each constructor fills only its own curves and leaves the others null.
 * WithMagnitude returns the same instance, so it can be chained after construction.
 */
using UnityEngine;

namespace Belsavel.UI
{
  public class TweenScaleArgs
  {
    const float kDefaultMagnitude = 1f;

    public TweenScaleArgs(AnimationCurve tweenCurveX, AnimationCurve tweenCurveY, AnimationCurve tweenCurveZ)
    {
      TweenCurveX = tweenCurveX;
      TweenCurveY = tweenCurveY;
      TweenCurveZ = tweenCurveZ;

      WithMagnitude(kDefaultMagnitude);
    }

    public TweenScaleArgs(AnimationCurve tweenCurveUniform)
    {
      TweenCurveUniform = tweenCurveUniform;

      WithMagnitude(kDefaultMagnitude);
    }

    public AnimationCurve TweenCurveX { get; private set; }
    public AnimationCurve TweenCurveY { get; private set; }
    public AnimationCurve TweenCurveZ { get; private set; }
    public AnimationCurve TweenCurveUniform { get; private set; }

    public float Magnitude { get; private set; }

    public TweenScaleArgs WithMagnitude(float magnitude)
    {
      Magnitude = magnitude;
      return this;
    }
  }
}
