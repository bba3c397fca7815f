/*
 * Swaps a skinned mesh and its material by main-camera distance each frame, with index 0 as the
 * nearest level. Start disables the component unless there is one more mesh than distances and
 * exactly as many materials as meshes. It then squares each distance so Update can compare against
 * sqrMagnitude without a square root.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Core
{
	public class CharacterLODController : MonoBehaviour 
	{
		public Mesh[] lodMeshes;
		public Material[] materials;
		
		public float[] distances;
		Vector3 camPos;
		float[] distancesSquared;

		void Start()
		{
			if (lodMeshes.Length != distances.Length + 1)
			{
				Debug.LogWarning(string.Format("{0}: doesn't have proper inputs.  Make sure the number of meshes is one more than the number of distances.",
				                               name));
				enabled = false;
				return;
			}
			
			if (lodMeshes.Length != materials.Length)
			{
				Debug.LogWarning(string.Format("{0}: doesn't have proper inputs.  Make sure the number of meshes is equal to the number of materials.",
				                               name));
				enabled = false;
				return;
			}
			
			distancesSquared = new float[distances.Length];
			
			for (int i = 0; i < distances.Length; i++)
			{
				distancesSquared[i] = distances[i] * distances[i];
			}
		}
		
		void Update()
		{
			camPos = Camera.main.transform.position;
			SkinnedMeshRenderer smRenderer = GetComponent<SkinnedMeshRenderer>();
			
			float objectSqrDistance = (camPos - transform.position).sqrMagnitude;
			float previousDistance = float.MaxValue;
			float distance = float.MaxValue;
			
			for (int i = 0; i < distancesSquared.Length; ++i)
			{
				distance = distancesSquared[i];
				
				// Distances must be in descending order. With [20,10] squared to [400,100], a
				// distance of 15 (225) fails the first test and passes the second, which picks
				// mesh 1. A distance of exactly 400 matches neither test and keeps the current
				// mesh.
				if (objectSqrDistance > distance && objectSqrDistance < previousDistance)
				{
					smRenderer.sharedMesh = lodMeshes[lodMeshes.Length - i - 1];
					GetComponent<Renderer>().material = materials[lodMeshes.Length - i - 1];
				}
				
				previousDistance = distance;
			}

			//Consider the sqr distances are > 0
			if (objectSqrDistance > 0f && objectSqrDistance < previousDistance)
			{
				// previousDistance now holds the smallest threshold, so anything nearer than it,
				// except exactly zero, gets the nearest level.
				smRenderer.sharedMesh = lodMeshes[0];
				GetComponent<Renderer>().material = materials[0];
			}
		}
	}
}
