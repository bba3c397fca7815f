/*
 * Moves the object's world position from StartPosition toward TargetPosition by the translation
 * curve's value at each clip time, through the base class's LerpUnclamped. Source and Target are
 * aliases for those two fields. IsDisabled skips the move.
 */
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
  public class TweenTranslationPositions : TweenBase, ITargetable<Vector3>
  {
    public Vector3 StartPosition, TargetPosition;

    public bool IsDisabled;

    public AnimationCurve TranslationCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);

    public Vector3 Source
    {
      get { return StartPosition; }
      set { StartPosition = value; }
    }

    public Vector3 Target
    {
      get { return TargetPosition; }
      set { TargetPosition = value; }
    }
    
    public override void UpdateTween(float clipTime)
    {
      base.UpdateTween(clipTime);
      if (IsDisabled)
        return;

      var multiplier = TranslationCurve.Evaluate(clipTime);

      transform.position = LerpUnclamped(StartPosition, TargetPosition, multiplier);
    }
  }
}
