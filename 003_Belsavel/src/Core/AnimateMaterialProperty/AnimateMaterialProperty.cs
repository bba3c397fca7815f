/*
 * Records, per GameObject, the original materials of every Renderer and Image beneath it and the
 * colours of its TMP_Text components, then puts a chosen shader on per-object copies so one float
 * property can be driven across the whole hierarchy. InitializeForAnimationOnGameObject must run
 * first; the other calls do nothing for a GameObject with no record.
 * UpdateRenderersOnAnimatingGameObject brings children added later into the record, and
 * SetPropertyValueOnAnimatingGameObject pushes values. ClearAnimationOnGameObject puts the
 * originals back and drops the record. All of this state is held in the single static
 * _currentlyAnimating store.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Core.AnimateMaterialProperty
{
  public static class AnimateMaterialProperty
  {
    /// <summary>
    /// One record per GameObject, keyed by instance ID; a GameObject has a record exactly while it
    /// is being animated.
    /// </summary>
    static AnimationDatasByGameObject _currentlyAnimating = new AnimationDatasByGameObject();

    /// <summary>
    /// True only while a record exists, that is, between a successful initialize and a clear.
    /// </summary>
    public static bool IsAnimating(GameObject targetGO)
    {
      if (_currentlyAnimating.GetAnimationDatasForGameObject(targetGO) != null)
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Does nothing if the object is already animating or the shader name cannot be found, so a
    /// failed call leaves no record and IsAnimating stays false.
    /// </summary>
    public static void InitializeForAnimationOnGameObject(GameObject targetGO, string newShaderName)
    {
      if (IsAnimating (targetGO))
      {
        return;
      }

      Shader newShader = Shader.Find (newShaderName);

      if (newShader == null)
      {
        return;
      }

      var data = new Core.AnimateMaterialProperty.AnimationData (newShader);

      // Passing true also picks up inactive children, so they carry the shader if enabled later.
      Renderer[] renderers = targetGO.GetComponentsInChildren<Renderer> (true);
      // The shared material must be saved before renderer.material is read, because reading it
      // makes a per-renderer copy; saved afterwards, the record would hold the copy and not the
      // original.
      foreach (var renderer in renderers)
      {
        // set
        data.AddMaterialForRenderer (renderer, renderer.sharedMaterial);
        // get instance
        renderer.material.shader = newShader;
      }

      // Each image gets its own copy of its material, so images elsewhere that share the original
      // are unaffected.
      Image[] images = targetGO.GetComponentsInChildren<Image> (true);
      foreach (var image in images)
      {
        // set
        data.AddMaterialForImage (image, image.material);
        // get instance
        AddNewMaterialOnImage (image, newShader);
      }

      // Texts keep their materials; only their colour is saved, because they are animated through
      // colour.
      TMP_Text[] texts = targetGO.GetComponentsInChildren<TMP_Text> (true);
      foreach (var text in texts)
      {
        // set
        data.AddColorForText (text, text.color);
      }

      _currentlyAnimating.AddAnimationDataForGameObject (targetGO, data);
    }

    /// <summary>
    /// With restoreOriginalMaterials false, the record is dropped and the animation materials stay
    /// in place; with true and no record, nothing happens at all.
    /// </summary>
    public static void ClearAnimationOnGameObject(GameObject targetGO, bool restoreOriginalMaterials = true)
    {
      if (restoreOriginalMaterials)
      {
        var data = _currentlyAnimating.GetAnimationDatasForGameObject (targetGO);

        if (data == null)
        {
          return;
        }

        RestoreOriginalMaterials (targetGO, data);
      }


      _currentlyAnimating.ClearAnimationDataForGameObject (targetGO);
    }


    public static void UpdateRenderersOnAnimatingGameObject(GameObject targetGO)
    {
      var data = _currentlyAnimating.GetAnimationDatasForGameObject (targetGO);
      if (data == null)
      {
        return;
      }

      Renderer[] renderers = targetGO.GetComponentsInChildren<Renderer> (true);

      // Renderers added after initialization have no entry yet and are recorded and re-shaded
      // here.
      foreach (var renderer in renderers)
      {
        bool doesntHaveRenderer = !data.CheckIfHasRenderer (renderer);
        // A shared material that differs from the saved one and no longer uses the animation shader
        // was assigned from elsewhere, and it becomes the new original.
        bool hasNewMaterial = data.GetMaterialForRenderer (renderer) != renderer.sharedMaterial
          && (renderer.sharedMaterial == null || renderer.sharedMaterial.shader != data.Shader);

        if (doesntHaveRenderer || hasNewMaterial)
        {
          data.AddMaterialForRenderer (renderer, renderer.sharedMaterial);
          renderer.material.shader = data.Shader;
        }
      }


      Image[] images = targetGO.GetComponentsInChildren<Image> (true);
      foreach (var image in images)
      {
        bool doesntHaveObj = !data.CheckIfHasImage (image);
        // An image that already has an entry keeps its first saved original. Whenever its current
        // material differs from that original, it gets a fresh copy of the current material with
        // the animation shader.
        bool hasNewMaterial = data.GetMaterialForImage (image) != image.material;

        if (doesntHaveObj || hasNewMaterial)
        {
          if (doesntHaveObj)
          {
            // set
            data.AddMaterialForImage (image, image.material);
          }

          AddNewMaterialOnImage (image, data.Shader);
        }
      }

      TMP_Text[] texts = targetGO.GetComponentsInChildren<TMP_Text> (true);
      foreach (var text in texts)
      {
        // Only texts not yet recorded have their colour saved, so the stored original colour is
        // never overwritten.
        bool doesntHaveText = !data.CheckIfHasText (text);

        if (doesntHaveText)
        {
          // set
          data.AddColorForText (text, text.color);
        }
      }
    }

    /// <summary>
    /// Applies the value to every recorded renderer, image and text; calls for objects that are not
    /// animating are ignored.
    /// </summary>
    public static void SetPropertyValueOnAnimatingGameObject(GameObject targetGO, string propertyName, float propertyValue)
    {
      var data = _currentlyAnimating.GetAnimationDatasForGameObject (targetGO);
      if (data == null)
      {
        return;
      }

      SetPropertyOnRenderersInAnimationData (data, propertyName, propertyValue);
      SetPropertyOnImagesInAnimationData (data, propertyName, propertyValue);
      SetPropertyOnTextsInAnimationData (data, propertyName, propertyValue);
    }

    /// <summary>
    /// Copies the image's current material, so the material it started from is never changed.
    /// </summary>
    static void AddNewMaterialOnImage(Image image, Shader newShader)
    {
      var newMaterial = new Material (image.material);
      newMaterial.shader = newShader;
      newMaterial.name = newShader.name;
      image.material = newMaterial;
    }

    /// <summary>
    /// Weak targets are cast and then checked with Unity's null test, which also skips components
    /// destroyed since they were recorded.
    /// </summary>
    static void RestoreOriginalMaterials(GameObject go, AnimationData animationData)
    {
      foreach (var pair in animationData.originalRendererMaterials)
      {
        var renderer = pair.Value.renderer.Target as Renderer;
        if (renderer != null)
        {
          var originalMaterial = pair.Value.material;
          // A shared material other than the original is the per-renderer copy made for the
          // animation, so it is destroyed before the original goes back.
          if (renderer.sharedMaterial != originalMaterial)
          {
            GameObject.Destroy (renderer.material);
          }

          renderer.sharedMaterial = originalMaterial;
        }
      }

      foreach (var pair in animationData.originalImageMaterials)
      {
        var image = pair.Value.image.Target as Image;
        if (image != null)
        {
          var originalMaterial = pair.Value.material.Target as Material;
          if (image.material != originalMaterial)
          {
            // The image's current material is the copy made by AddNewMaterialOnImage, which is
            // destroyed when it is not the original.
            GameObject.Destroy (image.material);
          }

          image.material = originalMaterial;
        }
      }

      foreach (var pair in animationData.originalTextColors)
      {
        var image = pair.Value.text.Target as TMP_Text;
        if (image != null)
        {
          var originalColor = pair.Value.color;
          image.color = originalColor;
        }
      }
    }

    static void SetPropertyOnRenderersInAnimationData(AnimationData data, string propertyName, float value)
    {
      foreach (var pair in data.originalRendererMaterials)
      {
        var renderer = pair.Value.renderer.Target as Renderer;
        if (renderer != null)
        {
          // After the shader swap, sharedMaterial is the per-renderer copy, so the original asset
          // is not changed.
          var sharedMaterial = renderer.sharedMaterial;
          sharedMaterial.SetFloat (propertyName, value);
        }
      }
    }

    static void SetPropertyOnImagesInAnimationData(AnimationData data, string propertyName, float value)
    {
      foreach (var pair in data.originalImageMaterials)
      {
        var image = pair.Value.image.Target as Image;
        if (image != null)
        {
          image.material.SetFloat (propertyName, value);
        }
      }
    }

    static void SetPropertyOnTextsInAnimationData(AnimationData data, string propertyName, float value)
    {
      // Texts respond only to _Brightness; any other property name leaves them as they are.
      if (propertyName != "_Brightness")
      {
        return;
      }

      foreach (var pair in data.originalTextColors)
      {
        var text = pair.Value.text.Target as TMP_Text;
        var origColor = pair.Value.color;
        if (text != null && propertyName == "_Brightness")
        {
          // Scales the saved colour's RGB and leaves alpha untouched, so repeated calls do not
          // compound: (0.5, 0.5, 0.5, 1) with value 2 gives (1, 1, 1, 1).
          Color newColor = origColor;
          newColor.r *= value;
          newColor.g *= value;
          newColor.b *= value;
          text.color = newColor;
        }
      }
    }
  }
}
