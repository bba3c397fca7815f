/*
 * Each entry point gets or adds a loading behaviour on the target's GameObject, assigns it a
 * completion callback and asks it to load once the object is active. Images and sprite renderers
 * send their result through Finished, which raises LoadFailed on failure and then calls the
 * caller's onLoaded. Null targets and empty names return at once, so no callback fires for them.
 * The callback is assigned rather than added to, so a later load on the same object sets a new
 * one.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Core
{
    // Starts an asynchronous sprite load on an image, sprite renderer or button through the loading behaviours.
    public static class SpriteBehaviourExtensions
    {
        // Raised with the asset name or URL of every sprite that failed to load.
        public static event Action<string> LoadFailed;

        // controller: the view controller showing the image; the load runs on the image itself, so it may be null.
        public static void AsyncLoadSprite(this Image image, string assetName, Action<bool> onLoaded = null, bool clearCurrentSprite = false, bool hideOnFailure = false, MonoBehaviour controller = null)
        {
            Load(image, assetName, false, onLoaded, clearCurrentSprite, hideOnFailure);
        }

        public static void AsyncLoadSprite(this SpriteRenderer renderer, string assetName, Action<bool> onLoaded = null)
        {
            if (renderer == null || string.IsNullOrEmpty(assetName))
            {
                return;
            }
            SpriteLoadingBehaviour loader = renderer.gameObject.GetOrAddComponent<SpriteLoadingBehaviour>();
            loader.ImageFinishedLoadingCallback = loaded => Finished(assetName, loaded, onLoaded);
            // Passes false for isURL, so a sprite renderer loads only by asset name; only the
            // image path through Load can pass true.
            loader.LoadSpriteWhenActive(assetName, false);
        }

        public static void AsyncLoadSprites(this Button button, string pressedSpriteName, string disabledSpriteName)
        {
            if (button == null)
            {
                return;
            }
            // Button sprites take no callback, so their failures never reach LoadFailed.
            button.gameObject.GetOrAddComponent<ButtonSpriteStateLoadingBehaviour>().LoadButtonSpritesWhenActive(pressedSpriteName, disabledSpriteName);
        }

        internal static void Load(Image image, string nameOrUrl, bool isURL, Action<bool> onLoaded, bool clearCurrentSprite, bool hideOnFailure)
        {
            if (image == null || string.IsNullOrEmpty(nameOrUrl))
            {
                return;
            }
            // Removes the old sprite before the load starts instead of leaving it shown until the
            // new one arrives.
            if (clearCurrentSprite)
            {
                image.sprite = null;
            }
            ImageLoadingBehaviour loader = image.gameObject.GetOrAddComponent<ImageLoadingBehaviour>();
            loader.ImageFinishedLoadingCallback = loaded =>
            {
                // The image null check covers an image destroyed before the load finished. Hiding
                // happens only on failure and only when asked, and nothing here enables the image
                // again.
                if (!loaded && hideOnFailure && image != null)
                {
                    image.enabled = false;
                }
                Finished(nameOrUrl, loaded, onLoaded);
            };
            loader.LoadSpriteWhenActive(nameOrUrl, isURL);
        }

        private static void Finished(string nameOrUrl, bool loaded, Action<bool> onLoaded)
        {
            // LoadFailed is raised only on failure and before onLoaded; onLoaded gets the result
            // either way.
            if (!loaded && LoadFailed != null)
            {
                LoadFailed(nameOrUrl);
            }
            if (onLoaded != null)
            {
                onLoaded(loaded);
            }
        }
    }
}
