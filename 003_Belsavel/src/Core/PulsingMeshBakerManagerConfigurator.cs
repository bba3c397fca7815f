/*
 * Sets up a mesh baker manager's skinned mesh material for a pulsing glow. It first replaces the
 * shared material with a copy, so the later changes don't affect renderers that still use the
 * original. It then optionally swaps the shader by name and sets the glow and frequency, and
 * optionally loads a BRDF texture asset and assigns it. A missing shader or a texture load error
 * ends the coroutine early, and the steps already done stay applied.
 */
using UnityEngine;
using System.Collections;

namespace Belsavel.Core
{
	/// <summary>
	/// Pulsing mesh baker manager configurator.
	/// </summary>
	public class PulsingMeshBakerManagerConfigurator : MeshBakerManagerConfigurator
	{
		public string replaceShaderName;
		public string meshbakerBrdfTexture;

		//This lets you customize the level of glow applied as we want different glow levels for different avatars.
		public float kPulseFrequency = 100.0f;
		/// <summary>
		/// These values go into the _MaxGlow and _Frequency properties only when a replacement
		/// shader is found.
		/// </summary>
		public float kPulseMaxGlow = 0.07f;

		public override IEnumerator Configure( MeshBakerManager meshBakerManager )
		{
			Material materialCopy = new Material( meshBakerManager.skinnedMesh.sharedMaterial );
			meshBakerManager.skinnedMesh.sharedMaterial = materialCopy;

			if( !string.IsNullOrEmpty( replaceShaderName ) )
			{
				Shader replaceShader = Shader.Find( replaceShaderName );
				if( replaceShader != null )
				{
					meshBakerManager.skinnedMesh.sharedMaterial.shader = replaceShader;
					meshBakerManager.skinnedMesh.sharedMaterial.SetFloat( "_MaxGlow", kPulseMaxGlow );
					meshBakerManager.skinnedMesh.sharedMaterial.SetFloat( "_Frequency", kPulseFrequency );
				}
				else
				{
					yield break;
				}
			}
	

				
			if( !string.IsNullOrEmpty( meshbakerBrdfTexture ) )
			{
				AssetLoadRequest texturelRequest = AssetManager.Instance.LoadAsset( meshbakerBrdfTexture+".png" );
				// The asset name gets ".png" appended, and the coroutine waits here until the load
				// finishes.
				yield return StartCoroutine( texturelRequest );

				if( string.IsNullOrEmpty( texturelRequest.Error ) )
				{
					Texture brdfTexture = texturelRequest.Asset<Texture>();
					meshBakerManager.skinnedMesh.sharedMaterial.SetTexture( "_BrdfMap", brdfTexture );
				}
				else
				{
					yield break;
				}
			}
		}		
	}
}
