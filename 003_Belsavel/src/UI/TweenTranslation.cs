/*
 * Offsets the object from the local position captured in Start by each curve's value at the clip
 * time, multiplied by ScaleCurve.
 */
using UnityEngine;

namespace Belsavel.UI
{
	public class TweenTranslation : TweenBase 
	{	
		//PUBLIC EXPOSED
		public AnimationCurve	CurveX = AnimationCurve.Linear(0.1f, 0.1f, 1.0f, 1.0f);
		public AnimationCurve 	CurveY = AnimationCurve.Linear(0.1f, 0.1f, 1.0f, 1.0f);
		public AnimationCurve 	CurveZ = AnimationCurve.Linear(0.1f, 0.1f, 1.0f, 1.0f);
		public float ScaleCurve = 1.0f;
		
		//PRIVATE
		private Vector3 _nominalPosition;
		
		
		void	Start()
		{
			_nominalPosition = transform.localPosition;
		}
		
		public override void UpdateTween(float clipTime)
		{
			Vector3 newPosition = Vector3.zero;
			// Example: with nominal x of 2, CurveX returning 0.5 and ScaleCurve of 4, x becomes 2
			// + 0.5 × 4 = 4.
			newPosition.x =  _nominalPosition.x + CurveX.Evaluate(clipTime) * ScaleCurve;
			newPosition.y =  _nominalPosition.y + CurveY.Evaluate(clipTime) * ScaleCurve;
			newPosition.z =  _nominalPosition.z + CurveZ.Evaluate(clipTime) * ScaleCurve;
			
			transform.localPosition = newPosition;
		}
	}
}
