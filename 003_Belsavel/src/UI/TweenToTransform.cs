/*
 * Moves the object in local space from a start position to TargetTransform's local position. The
 * move is eased either by one curve or by a separate curve for each axis.
 */
using UnityEngine;

namespace Belsavel.UI
{
	public class TweenToTransform : TweenBase 
	{
		//PUBLIC EXPOSED
		public Transform StartTransform;
		public Transform TargetTransform;
		public AnimationCurve MoveCurve = AnimationCurve.Linear(0.0f, 0.0f, 1.0f, 1.0f);
		
		public bool TweenXYZ;
		public AnimationCurve MoveCurveX = AnimationCurve.Linear(0.0f, 0.0f, 1.0f, 1.0f);
		public AnimationCurve MoveCurveY = AnimationCurve.Linear(0.0f, 0.0f, 1.0f, 1.0f);
		public AnimationCurve MoveCurveZ = AnimationCurve.Linear(0.0f, 0.0f, 1.0f, 1.0f);

		//PRIVATE
		private Vector3 _defaultPos;
		private Vector3 _targetPos;
		/// <summary>
		/// Stays false until the first tween with no StartTransform, so the captured start is kept
		/// from then on.
		/// </summary>
		private bool _hasDefaultPos;

		public override void UpdateTween(float clipTime)
		{
			// Both ends are read again on every call, so moving either transform changes the path
			// mid-tween. Without StartTransform, the start is this object's position when first tweened.
			if (StartTransform)
			{
				_defaultPos = StartTransform.localPosition;
			}
			else if (!_hasDefaultPos)
			{
				_defaultPos = transform.localPosition;
				_hasDefaultPos = true;
			}
			// With no TargetTransform, the local origin becomes the target.
			_targetPos = TargetTransform ? TargetTransform.localPosition : Vector3.zero;
			
			// Example: start (0,0,0), target (10,4,0) and linear curves at clip time 0.5 give
			// (5,2,0); with TweenXYZ each axis can ease on its own curve.
			if(TweenXYZ)
			{
				Vector3 newPosition = Vector3.zero;
				newPosition.x =  LerpUnclamped(_defaultPos.x, _targetPos.x, MoveCurveX.Evaluate(clipTime));
				newPosition.y =  LerpUnclamped(_defaultPos.y, _targetPos.y, MoveCurveY.Evaluate(clipTime));
				newPosition.z =  LerpUnclamped(_defaultPos.z, _targetPos.z, MoveCurveZ.Evaluate(clipTime));

				transform.localPosition = newPosition;
			}
			else
			{
				transform.localPosition = LerpUnclamped(_defaultPos, _targetPos, MoveCurve.Evaluate(clipTime));
			}
		}
	}
}
