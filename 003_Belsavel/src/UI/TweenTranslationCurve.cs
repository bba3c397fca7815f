/*
 * Moves the object along a BaseCurve by sampling it at the timing curve's value for each clip time
 * and writing the point to the local or world position, as set. Source and Target read and write
 * the curve's own end points, so they need a curve assigned; UpdateTween simply does nothing
 * without one.
 */
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
  public class TweenTranslationCurve : TweenBase, ITargetable<Vector3>
  {
    [SerializeField] private BaseCurve _curve;
    [SerializeField] private AnimationCurve _timingCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
    [SerializeField] private bool _useLocalPosition = true;

    protected override void Awake()
    {
      base.Awake();
    }

    public override void UpdateTween(float clipTime)
    {
      if (_curve == null)
        return;

      var multiplier = _timingCurve.Evaluate(clipTime);
      
      if (_useLocalPosition)
        transform.localPosition = _curve.GetPoint(multiplier);
      else
        transform.position = _curve.GetPoint(multiplier);
    }

    public Vector3 Source
    {
      get { return _curve.Source; }
      set { _curve.Source = value; }
    }

    public Vector3 Target
    {
      get { return _curve.Target; }
      set { _curve.Target = value; }
    }
  }
}
