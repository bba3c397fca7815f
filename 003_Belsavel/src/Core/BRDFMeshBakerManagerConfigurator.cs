/*
 * Loads a BRDF texture by name once mesh baking is configured and binds it to the skinned mesh's
 * shared material as _BrdfMap. An empty name does nothing, and a load error stops the coroutine
 * without changing the material.
 */
using UnityEngine;
using System.Collections;
using System;

namespace Belsavel.Core
{
  public class BRDFMeshBakerManagerConfigurator : MeshBakerManagerConfigurator
  {
    public String meshbakerBrdfTexture;

    public override IEnumerator Configure (MeshBakerManager meshBakerManager)
    {
      if (!string.IsNullOrEmpty (meshbakerBrdfTexture))
      {
        // The name is taken without extension; ".png" is appended before the request.
        AssetLoadRequest texturelRequest = AssetManager.Instance.LoadAsset (meshbakerBrdfTexture + ".png", null, true);

        // Waits on the request as a coroutine, so Error and Asset are read only after loading
        // ends.
        yield return StartCoroutine (texturelRequest);

        if (string.IsNullOrEmpty (texturelRequest.Error))
        {
          Texture brdfTexture = texturelRequest.Asset<Texture> ();

          meshBakerManager.skinnedMesh.sharedMaterial.SetTexture ("_BrdfMap", brdfTexture);
        }
        else
        {
          yield break;
        }
      }
    }
  }
}
