/*
 * Applies a spotlight configuration to a RawImage: the texture is always replaced, while the
 * material changes only when one is supplied, so a null material keeps the previous one.
 */
using Belsavel.Core;
using Belsavel.Spotlight;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.UI.Spotlight
{
  public class SpotlightView : MonoBehaviour, IConfigurable<SpotlightViewConfig>
  {
    [SerializeField] private RawImage _rawImage;

    public void Configure (SpotlightViewConfig config)
    {
      _rawImage.texture = config.texture;

      if (config.material != null)
      {
        _rawImage.material = config.material;
      }
    }
  }
}
