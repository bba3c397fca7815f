/*
 * Blends an Image's color from the color it had at Awake toward TargetColor, using the curve value
 * at each clip time as the blend amount. Color.Lerp clamps that amount, so curve values outside 0
 * to 1 stop at either end.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.UI
{
  [RequireComponent(typeof(Image))]
  public class TweenImageColor : TweenBase
  {
    private Image _cacheImage;
    private Color _defaultColor = Color.white;
    public Color TargetColor = Color.black;
    public AnimationCurve imageColorCurve = AnimationCurve.Linear(0, 0, 1, 1);
    
    protected override void Awake()
    {
      base.Awake();
      _cacheImage = GetComponent<Image>();
      _defaultColor = _cacheImage.color;
    }
    
    public override void UpdateTween(float clipTime)
    {
      if (_cacheImage == null)
        return;
        
      var multiplier = imageColorCurve.Evaluate(clipTime);
      var newColor = Color.Lerp(_defaultColor, TargetColor, multiplier);
      _cacheImage.color = newColor;
    }
  }
}
