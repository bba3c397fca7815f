/*
 * Sets the sibling CanvasGroup's alpha to AlphaCurve sampled at the tween's clip time; by default
 * the curve maps 0 to 0 and 1 to 1.
 */
using UnityEngine;

namespace Belsavel.UI
{
	[RequireComponent(typeof(CanvasGroup))]
	public class TweenAlphaGroup : TweenBase 
	{
		//PUBLIC EXPOSED
		public AnimationCurve AlphaCurve = AnimationCurve.Linear(0.0f,0.0f,1f,1f);

		
		//PRIVATE
		private CanvasGroup		_cacheGroup;
		
		
		protected override void Awake()
		{
			base.Awake();
			_cacheGroup= GetComponent<CanvasGroup>();
		}
		
		public override void UpdateTween(float clipTime)
		{
			if(_cacheGroup == null)
				return;
			
			_cacheGroup.alpha = AlphaCurve.Evaluate(clipTime);
		}
		
	}
}
