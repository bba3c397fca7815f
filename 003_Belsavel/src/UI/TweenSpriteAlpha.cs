/*
 * Sets a SpriteRenderer's alpha directly to the curve value at each clip time, keeping its RGB.
 * With no SpriteRenderer on the object at Awake, updates do nothing.
 */
using UnityEngine;

namespace Belsavel.UI
{
  public class TweenSpriteAlpha : TweenBase
  {
    private SpriteRenderer _cacheSprite;
    public AnimationCurve SpriteAlphaCurve = AnimationCurve.Linear(0, 0, 1, 1);
    
    protected override void Awake()
    {
      base.Awake();
      _cacheSprite = GetComponent<SpriteRenderer>();
    }
    
    public override void UpdateTween(float clipTime)
    {
      if (_cacheSprite == null)
        return;
        
      var color = _cacheSprite.color;
      color.a = SpriteAlphaCurve.Evaluate(clipTime);
      _cacheSprite.color = color;
    }
  }
}
