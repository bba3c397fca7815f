/*
 * Writes AlphaCurve's value at the clip time into the alpha of the FontController's color and
 * leaves red, green and blue unchanged; it does nothing if Awake found no FontController.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.UI
{
	[RequireComponent(typeof(FontController))]
	public class TweenTextAlpha : TweenBase 
	{
		//PUBLIC EXPOSED
		public AnimationCurve AlphaCurve = AnimationCurve.Linear(0.0f, 0.0f, 1.0f, 1.0f);
		
		//PRIVATE
		private FontController	_text;

		protected override void Awake()
		{
			base.Awake();
			_text = GetComponent<FontController>();
		}

		public override void UpdateTween(float clipTime)
		{
			if(_text == null)
				return;
			
			Color alphaColor = _text.color;
			alphaColor.a = AlphaCurve.Evaluate(clipTime);
			_text.color = alphaColor;
		}
	}
}
