/*
 * Drives a Slider's value between Source and Target as a tween advances. The clip time is first
 * shaped by the timing curve, then passed with both ends to the base class's LerpUnclamped. Source
 * and Target are exposed through ITargetable so other code can retarget the tween. The base
 * UpdateTween still runs when no slider is assigned.
 */
using Belsavel.Core;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.UI
{
  public class TweenSliderValue : TweenBase, ITargetable<float>
  {
    [SerializeField]
    private float _source;

    [SerializeField] 
    private float _target = 1;

    [SerializeField]
    private Slider _targetSlider;

    [SerializeField] 
    private AnimationCurve _timingCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);

    public float Source
    {
      get { return _source; }
      set { _source = value; }
    }

    public float Target
    {
      get { return _target; }
      set { _target = value; }
    }

    public Slider TargetSlider
    {
      get { return _targetSlider; }
      set { _targetSlider = value; }
    }

    public override void UpdateTween(float clipTime)
    {
      base.UpdateTween(clipTime);

      if (_targetSlider == null)
        return;

      var multiplier = _timingCurve.Evaluate(clipTime);

      var value = LerpUnclamped(Source, Target, multiplier);
      _targetSlider.value = value;
    }
  }
}
