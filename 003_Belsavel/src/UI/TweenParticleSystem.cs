/*
 * In play mode, plays the sibling particle system once per pass, when clip time first reaches
 * TriggerTime.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.UI
{
	[RequireComponent(typeof(ParticleSystem))]
	public class TweenParticleSystem : TweenBase 
	{
		//PUBLIC EXPOSED
		[Range(0.0f,1f)]
		public float TriggerTime;
		

		//PRIVATE
		private ParticleSystem	_cachePS;
		private bool			_alreadyPlayed;
		
		
		protected override void Awake()
		{
			base.Awake();
			_cachePS = GetComponent<ParticleSystem>();
		}

		public override void UpdateTween(float clipTime)
		{
			base.UpdateTween(clipTime);

			if(!Application.isPlaying)
				return;
			
			// A clip time of exactly 0 marks a restart: the system is stopped and re-armed so it
			// can fire again.
			if(clipTime == 0)
			{
				_alreadyPlayed = false;
				_cachePS.Stop();
			}
			
			if(clipTime >= TriggerTime && _alreadyPlayed == false)
			{
				_cachePS.Play();
				_alreadyPlayed = true;
			}
		}
	}
}
