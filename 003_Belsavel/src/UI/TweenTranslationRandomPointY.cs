/*
 * Animates only the local Y position, as the sum of two interpolations. Each runs from a start
 * value to a target picked at random within its min and max every time the component is enabled.
 * Both use Mathf.Lerp, which clamps the curve value to 0 to 1. The other axes keep their current
 * values, and IsDisabled stops all updates.
 */
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
  public class TweenTranslationRandomPointY : TweenBase
  {
    public float StartLocalPosition;
    public float TargetLocalPositionMin;
    public float TargetLocalPositionMax;

    public bool IsDisabled;

    private float TargetLocalPositionRandom;

    [Header("Primary")]
    public AnimationCurve TranslationCurve = AnimationCurve.Linear(0.1f, 0.1f, 1f, 1f);

    [SerializeField, Space] private float _secondaryStartLocalPosition = 0;
    [SerializeField, Space] private float _secondaryTargetLocalPositionMin = 0;
    [SerializeField] private float _secondaryTargetLocalPositionMax = 0;

    private float _secondaryTargetLocalPosition;
    [Header("Secondary")]
    [SerializeField] private AnimationCurve _secondaryTranslationCurve = AnimationCurve.Linear(0.1f, 0.1f, 1f, 1f);

    private void OnEnable()
    {
      // Example: with a min of 2 and a max of 5, each enable picks a new target in that span, and
      // replays without re-enabling reuse it.
      TargetLocalPositionRandom = Random.Range(TargetLocalPositionMin, TargetLocalPositionMax);

      _secondaryTargetLocalPosition = Random.Range(_secondaryTargetLocalPositionMin, _secondaryTargetLocalPositionMax);
    }

    public override void UpdateTween(float clipTime)
    {
      if (IsDisabled)
        return;

      // Primary
      var primaryLocalPosition = Mathf.Lerp(StartLocalPosition, TargetLocalPositionRandom, TranslationCurve.Evaluate(clipTime));

      // Secondary
      var secondaryLocalPosition = Mathf.Lerp(_secondaryStartLocalPosition, _secondaryTargetLocalPosition, _secondaryTranslationCurve.Evaluate(clipTime));

      // Combine them
      var localPosition = primaryLocalPosition + secondaryLocalPosition;

      transform.localPosition = transform.localPosition.SetY(localPosition);
    }
  }
}
