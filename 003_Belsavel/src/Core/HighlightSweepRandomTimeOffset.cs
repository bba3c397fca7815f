/*
 * Gives a highlight sweep shader a random time offset, so several copies of the effect do not
 * sweep in step.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Core
{
  public class HighlightSweepRandomTimeOffset : MonoBehaviour
  {
    public Renderer renderer;
    public Image image;
    private float timeOffset;
    public float minDelay = -0.2f;
    public float maxDelay = 0.6f;


    #region Use this for initialization

    void Start()
    {
      // With the defaults, the offset is drawn from -0.2 to 0.6.
      timeOffset = Random.Range (minDelay, maxDelay);

      // If neither field was set in the inspector, both are looked up on this same GameObject, and
      // whichever exists gets the offset.
      if (renderer == null && image == null)
      {
        renderer = gameObject.GetComponent<Renderer> ();
        image = gameObject.GetComponent<Image> ();

        if (renderer != null && image == null)
        {
          // renderer.material gives this renderer its own material, so the offset does not reach
          // other users of the shared one.
          renderer.material.SetFloat ("_Offset", timeOffset);
        }

        if (renderer == null && image != null)
        {
          // An explicit copy is needed for images, since image.material is shared; setting the
          // offset on it would shift every image using it.
          Material newMaterial = Material.Instantiate (image.material);
          newMaterial.SetFloat ("_Offset", timeOffset);
          image.material = newMaterial;
        }

        if (renderer != null && image != null)
        {
          renderer.material.SetFloat ("_Offset", timeOffset);

          Material newMaterial = Material.Instantiate (image.material);
          newMaterial.SetFloat ("_Offset", timeOffset);
          image.material = newMaterial;
        }
      }
      else if (renderer != null && image == null)
      {
        renderer.material.SetFloat ("_Offset", timeOffset);
      }
      else if (renderer == null && image != null)
      {
        Material newMaterial = Material.Instantiate (image.material);
        newMaterial.SetFloat ("_Offset", timeOffset);
        image.material = newMaterial;
      }
      else if (renderer != null && image != null)
      {
        renderer.material.SetFloat ("_Offset", timeOffset);

        Material newMaterial = Material.Instantiate (image.material);
        newMaterial.SetFloat ("_Offset", timeOffset);
        image.material = newMaterial;
      }
    }

    #endregion
  }
}
