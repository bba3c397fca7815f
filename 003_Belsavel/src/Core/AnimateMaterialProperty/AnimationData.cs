/*
 * Holds the record kept for each animated GameObject: the shader being applied, plus the original
 * materials of Renderers and Images and the original colours of TMP_Text components. Entries are
 * keyed by each component's instance ID, so adding a component again overwrites its entry.
 * Components are held through WeakReference, and callers must cast the target and null-check it
 * before use.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Core.AnimateMaterialProperty
{
  public class AnimationDatasByGameObject
  {
    /// <summary>
    /// Keyed by GameObject instance ID, so all lookups go through the GameObject and never keep it
    /// alive.
    /// </summary>
    private Dictionary<int, AnimationData> _animationDatas;

    public AnimationDatasByGameObject()
    {
      _animationDatas = new Dictionary<int, AnimationData>();
    }

    public AnimationData GetAnimationDatasForGameObject(GameObject go)
    {
      // Returns null when the GameObject has no record, which callers treat as not animating.
      return _animationDatas.GetValueOrDefault (go.GetInstanceID ());
    }

    public void AddAnimationDataForGameObject(GameObject go, AnimationData data)
    {
      // Replaces any existing record for the same GameObject.
      _animationDatas [go.GetInstanceID ()] = data;
    }

    public void ClearAnimationDataForGameObject(GameObject go)
    {
      _animationDatas.Remove (go.GetInstanceID ());
    }
  }

  public class AnimationData
  {
    /// <summary>
    /// The renderer's original material is held strongly, so it survives while the renderer is
    /// animated.
    /// </summary>
    public Dictionary<int, RendererMaterialPair> originalRendererMaterials;
    public Dictionary <int, ImageMaterialPair> originalImageMaterials;
    public Dictionary <int, TextColorPair> originalTextColors;

    public AnimationData(Shader shader)
    {
      originalRendererMaterials = new Dictionary<int, RendererMaterialPair>();
      originalImageMaterials = new Dictionary<int, ImageMaterialPair>();
      originalTextColors = new Dictionary<int, TextColorPair>();

      Shader = shader;
    }

    public Shader Shader
    {
      get;
      private set;
    }


    // MARK: - public functions

    // Renderers
    public bool CheckIfHasRenderer(Renderer renderer)
    {
      return originalRendererMaterials.ContainsKey (renderer.GetInstanceID ());
    }

    public Material GetMaterialForRenderer(Renderer renderer)
    {
      // Returns null for an untracked renderer or when the saved material was itself null.
      RendererMaterialPair pair = originalRendererMaterials.GetValueOrDefault (renderer.GetInstanceID ());
      if (pair != null)
      {
        return pair.material;
      }

      return null;
    }

    // Images

    public bool CheckIfHasImage(Image image)
    {
      return originalImageMaterials.ContainsKey (image.GetInstanceID ());
    }

    public Material GetMaterialForImage(Image image)
    {
      ImageMaterialPair pair = originalImageMaterials.GetValueOrDefault (image.GetInstanceID ());
      if (pair != null)
      {
        // Yields null if the weak target has been collected.
        return pair.material.Target as Material;
      }

      return null;
    }

    // Texts
    public bool CheckIfHasText(TMP_Text text)
    {
      return originalTextColors.ContainsKey (text.GetInstanceID ());
    }

    public Color GetColorForText(TMP_Text text)
    {
      TextColorPair pair = originalTextColors.GetValueOrDefault (text.GetInstanceID ());
      if (pair != null)
      {
        return pair.color;
      }

      // White is the fallback for a text that was never recorded.
      return Color.white;
    }

    // MARK: - add materials

    public void AddMaterialForRenderer(Renderer renderer, Material material)
    {
      // Re-adding a renderer replaces its saved material with the one passed in.
      originalRendererMaterials [renderer.GetInstanceID ()] = new RendererMaterialPair ()
      { 
        renderer = new WeakReference (renderer),
        material = material
      };
    }

    public void AddMaterialForImage(Image image, Material material)
    {
      // The image is held weakly so a destroyed object is not kept alive, while its original
      // material is also kept by a strong reference.
      originalImageMaterials [image.GetInstanceID ()] = new ImageMaterialPair ()
      {
        image = new WeakReference (image),
        material = new WeakReference (material),
        heldMaterial = material
      };
    }

    public void AddColorForText(TMP_Text text, Color color)
    {
      originalTextColors [text.GetInstanceID ()] = new TextColorPair ()
      {
        text = new WeakReference (text),
        color = color
      };
    }

    // MARK: - make classes
    public class RendererMaterialPair
    {
      public WeakReference renderer;
      public Material material;
    }

    public class ImageMaterialPair
    {
      public WeakReference image;
      public WeakReference material;
      public Material heldMaterial;
    }

    public class TextColorPair
    {
      public WeakReference text;
      public Color color;
    }
  }
}
