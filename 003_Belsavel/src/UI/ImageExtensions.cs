using System;
using Belsavel.Core;
using UnityEngine.UI;

namespace Belsavel.UI
{
    public static class ImageExtensions
    {
        // Downloads the image at url and shows it as the sprite of image.
        public static void AsyncLoadSpriteFromURL(this Image image, string url, Action<bool> onLoaded = null)
        {
            SpriteBehaviourExtensions.Load(image, url, true, onLoaded, false, false);
        }
    }
}
