/*
 * Blends the FontController's color from the color it had at Awake toward TargetColor as clip time
 * goes from 0 to 1.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.UI
{
	[RequireComponent(typeof(FontController))]
	public class TweenTextColor : TweenBase 
	{
		//PUBLIC EXPOSED
		public Color TargetColor = Color.black;
		
		//PRIVATE
		private FontController	_text;
		private Color 			_defaultColor = Color.white;
		
		protected override void Awake()
		{
			base.Awake();
			_text = GetComponent<FontController>();
			_defaultColor = _text.color;
		}
		
		public override void UpdateTween(float clipTime)
		{
			if(_text == null)
				return;

			// The current alpha is kept, so this tween can run beside one that animates alpha.
			float originalAlpha = _text.color.a;
			Color newColor = Color.Lerp(_defaultColor, TargetColor, clipTime);
			newColor.a = originalAlpha; 

			_text.color = newColor;
		}
	}
}
