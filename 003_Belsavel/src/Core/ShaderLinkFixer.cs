/*
 * Reassigns each shared material on its renderer to the shader found under that material's current
 * shader name, then removes itself after that one pass.
 */
using UnityEngine;
using System;

namespace Belsavel.Core
{
  public class ShaderLinkFixer : MonoBehaviour
  {
    // Use this for initialization
    private void Start()
    {
      var renderer = this.gameObject.GetComponent<Renderer> ();
      // Without a renderer there is nothing to fix, and the component removes itself at once.
      if (renderer == null || renderer.sharedMaterials == null)
      {
        Destroy (this);
        return;
      }

      var materials = renderer.sharedMaterials;
      string[] shaderNames = new string[materials.Length];

      for (int i = 0; i < materials.Length; i++)
      {
        if (materials [i] != null && materials [i].shader != null)
        {
          shaderNames [i] = materials [i].shader.name;
        }
        else
        {
          // Null materials or shaders get an empty name, and the second loop skips them.
          shaderNames [i] = String.Empty;
        }
      }

      for (int i = 0; i < materials.Length; i++)
      {
        if (!string.IsNullOrEmpty (shaderNames [i]))
        {
          // These are shared materials, so the change reaches every renderer that uses them.
          materials [i].shader = Shader.Find (shaderNames [i]);
        }
      }

      Destroy (this);
    }
  }
}
