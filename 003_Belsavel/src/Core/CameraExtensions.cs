using UnityEngine;

namespace Belsavel.Core
{
    public static class CameraExtensions
    {
        /// <summary>Lets a camera that was switched off render again.</summary>
        public static void Resume(this Camera camera)
        {
            if (camera != null)
            {
                camera.enabled = true;
            }
        }

        public static void LayerCullingShow(this Camera camera, string layerName)
        {
            int layer = LayerMask.NameToLayer(layerName);
            if (camera != null && layer >= 0)
            {
                camera.cullingMask |= 1 << layer;
            }
        }

        public static void LayerCullingHide(this Camera camera, string layerName)
        {
            int layer = LayerMask.NameToLayer(layerName);
            if (camera != null && layer >= 0)
            {
                camera.cullingMask &= ~(1 << layer);
            }
        }

        /// <summary>Flips the layers of the mask: shown ones are hidden and hidden ones shown.</summary>
        public static void LayerCullingToggle(this Camera camera, LayerMask mask)
        {
            if (camera != null)
            {
                camera.cullingMask ^= mask.value;
            }
        }
    }
}
