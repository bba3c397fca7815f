/*
 * In play mode, destroys its game object once clip time reaches 1.
 */
using UnityEngine;

namespace Belsavel.UI
{
	public class TweenDestroy : TweenBase 
	{
		public override void UpdateTween(float clipTime)
		{
			if(Application.isPlaying && clipTime >= 1)
			{
				Destroy(gameObject);
			}
		}
	}
}
