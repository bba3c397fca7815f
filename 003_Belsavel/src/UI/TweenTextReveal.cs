/*
 * Drives a TextReveal from a tween. Awake turns off the reveal's per-frame auto-update, and each
 * tween update maps the curve value onto a 0 to 100 reveal percentage and refreshes the visible
 * count at once.
 */
using UnityEngine;

namespace Belsavel.UI 
{
  [RequireComponent(typeof (TextReveal))]
  public class TweenTextReveal : TweenBase
  {
    private TextReveal _textReveal;

    public AnimationCurve Curve = AnimationCurve.Linear(0, 0, 1, 1);
    
    protected override void Awake()
    {
      base.Awake();

      _textReveal = this.GetComponent<TextReveal>();
      _textReveal.ShouldAutoUpdate = false;
    }
    
    public override void UpdateTween(float clipTime)
    {
      if (_textReveal == null)
      {
        return;
      }

      _textReveal.RevealPercentage = Curve.Evaluate(clipTime) * 100;
      _textReveal.RefreshVisibleCharacters();
    }
  }  
}
