using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Game
{
	/// <summary>
	/// An effect that plays its particle systems once; when none is alive any more it goes back
	/// to the object pool under prefabName (when shouldPool and the pool takes it) or is destroyed.
	/// </summary>
	public class OneShotParticle : MonoBehaviour
	{
		public bool shouldPool;
		public int limit;
		public string prefabName;

		ParticleSystem[] _systems;

		void OnEnable()
		{
			_systems = GetComponentsInChildren<ParticleSystem>();
			foreach (ParticleSystem system in _systems)
			{
				system.Play();
			}
		}

		void Update()
		{
			foreach (ParticleSystem system in _systems)
			{
				if (system != null && system.IsAlive())
				{
					return;
				}
			}
			if (shouldPool && !string.IsNullOrEmpty(prefabName) && ObjectPool.Instance.AddObject(gameObject, prefabName, limit))
			{
				return;
			}
			Destroy(gameObject);
		}
	}
}
