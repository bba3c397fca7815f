/*
 * Sets only the alpha of the sibling Image's color from ImageAlphaCurve at the clip time and keeps
 * its RGB; it does nothing without an Image.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.UI
{
	public class TweenImageAlpha : TweenBase 
	{
		//PUBLIC EXPOSED
		public AnimationCurve ImageAlphaCurve = AnimationCurve.Linear(0.0f, 0.0f, 1.0f, 1.0f);
		
		//PRIVATE
		private Image	_cacheImage;
		
		
		protected override void Awake()
		{
			base.Awake();
			_cacheImage = GetComponent<Image>();
		}
		
		public override void UpdateTween(float clipTime)
		{
			if( _cacheImage == null)
				return;
			
			Color alphaColor= _cacheImage.color;
			alphaColor.a = ImageAlphaCurve.Evaluate(clipTime);
			_cacheImage.color = alphaColor;
		}
	}
}
