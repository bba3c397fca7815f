using System;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;

namespace Belsavel.UI
{
    /// <summary>
    /// Pops an image (arrow, hint) over a world-space target on the main canvas.
    /// </summary>
    public static class FloatingImage
    {
        /// <summary>
        /// Creates the prefab over the target, loads the named sprite into its Image, keeps it over
        /// the target and hands the Image back.
        /// </summary>
        public static void PopupImageFollower(string prefabName, Transform target, string imageName,
            bool destroyIfTargetLost, Action<Image> onLoaded)
        {
            ViewManagerRegistry.MainViewManager.CreateAtWorldPoint<Popup>(prefabName, target.position, popup =>
            {
                var follower = popup.gameObject.GetOrAddComponent<FollowTransformUIObject>();
                follower.DestroyIfTargetLost = destroyIfTargetLost;
                follower.TargetTransform = target;

                // The managed view stays inactive until its Show.
                var image = popup.GetComponentInChildren<Image>(true);
                if (image != null && !string.IsNullOrEmpty(imageName))
                {
                    image.AsyncLoadSprite(imageName);
                }

                popup.Show();
                if (onLoaded != null)
                {
                    onLoaded(image);
                }
            });
        }
    }
}
