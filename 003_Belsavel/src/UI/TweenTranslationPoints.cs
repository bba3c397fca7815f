/*
 * Unless IsDisabled is set, moves the object between two fixed local positions, using
 * TranslationCurve's value at the clip time as the interpolation factor.
 */
using UnityEngine;

namespace Belsavel.UI
{
	public class TweenTranslationPoints : TweenBase 
	{
		//PUBLIC EXPOSED
		public AnimationCurve 	TranslationCurve = AnimationCurve.Linear(0.1f, 0.1f, 1.0f, 1.0f);
		
		public Vector3 StartLocalPosition;
		public Vector3 TargetLocalPosition;
		public bool	IsDisabled;


		public override void UpdateTween (float clipTime)
		{
			if(IsDisabled)
				return;

			float del 	= TranslationCurve.Evaluate(clipTime);

			transform.localPosition = LerpUnclamped(StartLocalPosition, TargetLocalPosition, del);
		}
	}
}
