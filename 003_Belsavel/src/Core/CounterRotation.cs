/*
 * Each LateUpdate cancels a target's local rotation, by default the parent's, by applying its
 * inverse locally.
 */
using UnityEngine;

namespace Belsavel.Core
{
	public class CounterRotation : MonoBehaviour
	{
		public Transform transformToCounter;
		
		void Start()
		{
			if (transformToCounter == null)
			{
				transformToCounter = transform.parent;
			}
		}

		void LateUpdate()
		{
			transform.localRotation = Quaternion.Inverse(transformToCounter.localRotation);
		}
	}
}
