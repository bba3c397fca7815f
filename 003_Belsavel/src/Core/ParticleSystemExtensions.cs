/*
 * Turns a particle system's emission on or off.
 */
using UnityEngine;

namespace Belsavel.Core 
{
	public static class ParticleSystemExtensions 
	{
		public static void SetEmissionEnabled (this ParticleSystem ps, bool emissionEnabled)
		{
			// EmissionModule is a struct handle, so setting enabled on this local copy still
			// changes the system.
			ParticleSystem.EmissionModule em = ps.emission;
			em.enabled = emissionEnabled;
		}
	}
}
