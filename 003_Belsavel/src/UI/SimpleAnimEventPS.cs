/*
 * Plays or stops one particle system from TargetEffect, chosen by index, and does nothing while
 * the array is unset.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.UI
{	
	public class SimpleAnimEventPS: MonoBehaviour
	{		
		public ParticleSystem[]	TargetEffect;

		public void PlayEffect(int effectIndex)
		{
			if(TargetEffect == null)
				return;
			
			TargetEffect[effectIndex].Play();
		}
		
		public void StopEffect(int effectIndex)
		{	
			if(TargetEffect == null)
				return;
			
			TargetEffect[effectIndex].Stop();
		}
	}
}
