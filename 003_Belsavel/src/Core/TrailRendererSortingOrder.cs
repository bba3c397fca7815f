/*
 * Applies the sorting layer name and order set in the inspector to the required TrailRenderer
 * once, at Start.
 */
#region

using UnityEngine;

#endregion

namespace Belsavel.Core
{
    [RequireComponent(typeof(TrailRenderer))]
    public class TrailRendererSortingOrder : MonoBehaviour
    {
        public string sortingLayerName;
        public int sortingOrderInLayer;

        // Use this for initialization
        private void Start()
        {
            TrailRenderer trailRenderer = GetComponent<TrailRenderer>();
            
            // An empty name or an order of 0 leaves the renderer's existing setting unchanged, so
            // order 0 cannot be forced here.
            if (!string.IsNullOrEmpty(sortingLayerName))
            {
                trailRenderer.sortingLayerName = sortingLayerName;
            }
            
            if (sortingOrderInLayer != 0)
            {
                trailRenderer.sortingOrder = sortingOrderInLayer;
            }
        }
    }
}
