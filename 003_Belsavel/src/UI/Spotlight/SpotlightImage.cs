/*
 * Shows a highlight image for an object during a spotlight and hides it otherwise. Awake removes
 * the component when the image or canvas is unassigned, falls back to the canvas's own
 * RectTransform, and hides the image. EnableSpotlight saves the object's layer, switches it to the
 * spotlight layer and shows the image. When the local canvas is a root canvas, it also saves the
 * parent and moves the rect onto the given UI canvas over the object's on-screen position.
 * DisableSpotlight restores parent and layer from those saved values, so it relies on a prior
 * EnableSpotlight.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.Spotlight;

namespace Belsavel.UI.Spotlight 
{
  public class SpotlightImage : MonoBehaviour, IConfigurable<TransformData>, ISpotlightObject
  {
    [SerializeField] private Image _spotlightImage;
    [SerializeField] private Canvas _localCanvas;
    [SerializeField] private RectTransform _localRectTransform;

    private Transform _cachedParent;
    private int _cachedLayer;
    private bool _isInUICanvas;

    private TransformData? _transformOverride;

    private void Awake () 
    {
      if (_spotlightImage == null)
      {
        gameObject.RemoveComponent<SpotlightImage>();
        return;
      }

      if (_localCanvas == null)
      {
        gameObject.RemoveComponent<SpotlightImage>();
        return;
      }

      if (_localRectTransform == null)
      {
        _localRectTransform = _localCanvas.GetComponent<RectTransform>();
      }

      _spotlightImage.enabled = false;
    }

    public void EnableSpotlight (int layer, Canvas uiCanvas)
    {
      _cachedLayer = gameObject.layer;
      gameObject.layer = layer;
      _spotlightImage.enabled = true;

      // A nested canvas already sits in a UI hierarchy and stays where it is; only a root canvas
      // is moved.
      _isInUICanvas = !_localCanvas.isRootCanvas;

      if (!_isInUICanvas)
      {
        var mainCamera = Camera.main;

        _cachedParent = transform.parent;

        // Reparent SpotlightImage temporarily to UI canvas where it can render along-side other UI elements.
        SpotlightUIUtils.MatchWorldObjectOnCanvas (_cachedParent.gameObject, mainCamera, _localRectTransform, uiCanvas);
      }

      // Values from Configure take effect only on the next enable, and the scale and rotation set
      // here are not reverted on disable.
      if (_transformOverride != null)
      {
        _localRectTransform.localScale = _transformOverride.Value.scale;
        _localRectTransform.localRotation = _transformOverride.Value.rotation;
      }
    }

    public void DisableSpotlight (int layer, Canvas uiCanvas)
    {
      if (!_isInUICanvas)
      {
        // Revert SpotlightImage parenting
        _localRectTransform.SetParent (_cachedParent, false);
      }

      gameObject.layer = _cachedLayer;
      _spotlightImage.enabled = false;
    }

    public void Configure (TransformData data)
    {
      _transformOverride = data;
    }
  }
}
