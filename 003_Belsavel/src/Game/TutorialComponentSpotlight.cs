/*
 * Dims the screen with a half-transparent black overlay and cuts a fully transparent hole where a
 * tutorial highlight should be, while touches inside that hole pass through to the UI beneath.
 * Setup stores the message and creates the "tutorial_spotlight" popup. It also subscribes to
 * puzzle or world-map view initialization and to boost view initialization. Each of those handlers
 * asks a provider for an ITutorialSpotlightFilter matching the message's highlight type, then
 * repaints through SpriteForOrientation. The textures and sprites are static and built on first
 * use, so every instance shares and repaints the same two textures. CleanUp hides the popup and
 * removes the same subscriptions.
 */
namespace Belsavel.Game
{
    using Belsavel.Core;
    using Belsavel.Core.Protobuf;
    using Belsavel.Game.UI;
    using Belsavel.UI;
    using System;
    using UnityEngine;
    using UnityEngine.UI;

    public class TutorialComponentSpotlight : ITutorialComponent
    {
        private TutorialComponentSpotlightMessage _message;
        /// <summary>
        /// Raycast filter on the popup; it is given the same filter as the painted hole so input
        /// and visuals agree.
        /// </summary>
        private GraphicIgnoreRaycast _ignoreRaycast;
        private ITutorialSpotlightFilter _filter;
        /// <summary>
        /// Orientation the shared texture was last painted for; SpriteForOrientation compares
        /// against it to decide whether to repaint.
        /// </summary>
        private bool _isLandscape;
        public Popup dialog;
        private Image _image;
        /// <summary>
        /// True when a puzzle is active at setup; it picks which view-initialized event is
        /// subscribed and later unsubscribed.
        /// </summary>
        private bool _inGame;
        private static Texture2D _spotlightTexturePortrait;
        private static Texture2D _spotlightTextureLandscape;
        private static Sprite _spotlightSpritePortrait;
        private static Sprite _spotlightSpriteLandscape;
        private static float _scale = 1f;
        /// <summary>
        /// With _scale at 1 the reference canvas is 640 by 1136 in portrait, and landscape textures
        /// swap these to 1136 by 640; the filters compute their centers in the same units.
        /// </summary>
        private static int _referenceWidth = ((int) (640f / _scale));
        private static int _referenceHeight = ((int) (1136f / _scale));
        /// <summary>
        /// Overlay pixels are black at half alpha, while spotlight pixels are fully transparent so
        /// the UI beneath shows through the hole.
        /// </summary>
        private static Color32 _overlayColor = new Color(0f, 0f, 0f, 0.5f);
        private static Color32 _spotlightColor = new Color(0f, 0f, 0f, 0f);

        private static Sprite _SpotlightSpriteLandscape
        {
            get
            {
                if (_spotlightSpriteLandscape == null)
                {
                    // The rect covers the whole landscape texture, 1136 wide and 640 high, with
                    // the pivot at the bottom-left corner.
                    _spotlightSpriteLandscape = Sprite.Create(_SpotlightTextureLandscape, new Rect(0f, 0f, (float) _referenceHeight, (float) _referenceWidth), Vector2.zero);
                }
                return _spotlightSpriteLandscape;
            }
        }

        private static Sprite _SpotlightSpritePortrait
        {
            get
            {
                if (_spotlightSpritePortrait == null)
                {
                    _spotlightSpritePortrait = Sprite.Create(_SpotlightTexturePortrait, new Rect(0f, 0f, (float) _referenceWidth, (float) _referenceHeight), Vector2.zero);
                }
                return _spotlightSpritePortrait;
            }
        }

        private static Texture2D _SpotlightTextureLandscape
        {
            get
            {
                if (_spotlightTextureLandscape == null)
                {
                    // Built without mipmaps and prefilled with the overlay color, so before any
                    // filter arrives the sprite is a uniform dim layer.
                    _spotlightTextureLandscape = new Texture2D(_referenceHeight, _referenceWidth, TextureFormat.RGBA32, false);
                    InitializeTexture(_spotlightTextureLandscape);
                }
                return _spotlightTextureLandscape;
            }
        }

        private static Texture2D _SpotlightTexturePortrait
        {
            get
            {
                if (_spotlightTexturePortrait == null)
                {
                    _spotlightTexturePortrait = new Texture2D(_referenceWidth, _referenceHeight, TextureFormat.RGBA32, false);
                    InitializeTexture(_spotlightTexturePortrait);
                }
                return _spotlightTexturePortrait;
            }
        }

        public void CleanUp()
        {
            this.DestroySpotlight();
            // Must pick the same event Setup subscribed to, which depends on the _inGame value
            // stored there.
            if (this._inGame)
            {
                PuzzleViewController.OnPuzzleViewInitialized -= new Action<RootView>(this.SetupRootView);
            }
            else
            {
                WorldMapViewController.OnWorldMapViewInitialized -= new Action<RootView>(this.SetupRootView);
            }
            Belsavel.Game.UI.BoostsViewController.OnBoostViewsInitialized -= new Action<Belsavel.Game.UI.BoostsViewController>(this.OnBoostViewsInitialized);
        }

        public void CreateSpotlight(GameObject parentGameObject)
        {
            // The popup arrives through a callback, so _image, dialog and the raycast filter are
            // only set once it runs.
            ViewManagerRegistry.MainViewManager.CreateAtScreenPoint<Popup>("tutorial_spotlight", Vector3.zero, delegate (Popup createdDialog) {
                this._image = createdDialog.transform.GetComponent<Image>();
                this.dialog = createdDialog;
                this.dialog.gameObject.SetActive(true);
                this.dialog.gameObject.transform.localPosition = Vector3.zero;
                RootView componentInChildren = ViewManagerRegistry.MainViewManager.GetComponentInChildren<RootView>();
                // Sets up ordering and the filter now only if the current root view matches the
                // mode, a puzzle view in game or the world map otherwise; if not, the
                // view-initialized event does it later.
                if ((componentInChildren != null) && ((this._inGame && (componentInChildren.gameObject.GetComponent<PuzzleView>() != null)) || (!this._inGame && (componentInChildren.gameObject.GetComponent<WorldMapView>() != null))))
                {
                    this.SetupRootView(componentInChildren);
                }
                this._ignoreRaycast = createdDialog.gameObject.GetOrAddComponent<GraphicIgnoreRaycast>();
                // The filter may still be null here, in which case GraphicIgnoreRaycast lets the
                // whole overlay block touches.
                this._ignoreRaycast.filter = this._filter;
                // Shows the shared sprite as currently painted; a matching filter repaints it
                // later.
                if (DeviceUtils.IsGameLandscapeOrientation())
                {
                    this._image.sprite = _SpotlightSpriteLandscape;
                }
                else
                {
                    this._image.sprite = _SpotlightSpritePortrait;
                }
            });
        }

        private void DestroySpotlight()
        {
            if (this.dialog != null)
            {
                this.dialog.Hide();
                this.dialog = null;
            }
            this._image = null;
        }

        private static void InitializeTexture(Texture2D spotlightTexture)
        {
            // The current pixels are read only to get an array of the right length, 640 * 1136 =
            // 727040 entries, each then set to the overlay color; Apply uploads the change.
            Color32[] pixels32 = spotlightTexture.GetPixels32();
            for (int i = 0; i < pixels32.Length; i++)
            {
                pixels32[i] = _overlayColor;
            }
            spotlightTexture.SetPixels32(pixels32);
            spotlightTexture.Apply();
        }

        private void OnBoostViewsInitialized(Belsavel.Game.UI.BoostsViewController boostController)
        {
            // A null filter means the boost views have nothing to highlight for this type, and the
            // sprite is left as is.
            ITutorialSpotlightFilter filter = boostController.SpotlightFilterForType(this._message.highlightType);
            if (filter != null)
            {
                this._image.sprite = this.SpriteForOrientation(DeviceUtils.IsGameLandscapeOrientation(), filter);
            }
        }

        public void Setup(Belsavel.Core.Protobuf.ProtobufMessage message_, GameObject parentGameObject, TutorialActionType actionType, AppPuzzleBoard board)
        {
            this._message = (TutorialComponentSpotlightMessage) message_;
            this.CreateSpotlight(parentGameObject);
            this._inGame = Singleton<ApplicationController>.Instance.IsGameActive();
            if (this._inGame)
            {
                PuzzleViewController.OnPuzzleViewInitialized += new Action<RootView>(this.SetupRootView);
            }
            else
            {
                WorldMapViewController.OnWorldMapViewInitialized += new Action<RootView>(this.SetupRootView);
            }
            Belsavel.Game.UI.BoostsViewController.OnBoostViewsInitialized += new Action<Belsavel.Game.UI.BoostsViewController>(this.OnBoostViewsInitialized);
        }

        /// <summary>
        /// Picks the shared texture and sprite for the orientation, repaints the texture from the
        /// filter, and returns the sprite that wraps that texture.
        /// </summary>
        private Sprite SpriteForOrientation(bool landscape, ITutorialSpotlightFilter filter)
        {
            Texture2D texture = null;
            Sprite sprite = null;
            if (landscape)
            {
                texture = _SpotlightTextureLandscape;
                sprite = _SpotlightSpriteLandscape;
            }
            else
            {
                texture = _SpotlightTexturePortrait;
                sprite = _SpotlightSpritePortrait;
            }
            // When the orientation is unchanged and a filter was stored earlier, the sprite is
            // returned without repainting and the passed filter is not stored, so the first filter
            // found keeps the hole.
            if ((landscape == this._isLandscape) && (this._filter != null))
            {
                return sprite;
            }
            this._isLandscape = landscape;
            this._filter = filter;
            if (this._ignoreRaycast != null)
            {
                // Keeps hit-testing in step with the newly painted hole.
                this._ignoreRaycast.filter = filter;
            }
            Color32[] pixels32 = texture.GetPixels32();
            // Row i is y and column j is x, counted from the bottom-left as Texture2D pixel arrays
            // are; for example portrait pixel (10, 2) sits at index 10 + 2 * 640 = 1290.
            for (int i = 0; i < texture.height; i++)
            {
                for (int j = 0; j < texture.width; j++)
                {
                    // With _scale at 1 the pixel coordinates reach the filter unchanged, in the
                    // reference units its center uses.
                    if (this._filter.IsInSpotlight((int) (j * _scale), (int) (i * _scale)))
                    {
                        pixels32[j + (i * texture.width)] = _spotlightColor;
                    }
                    else
                    {
                        // Every pixel is rewritten, so a hole painted for an earlier filter is
                        // erased.
                        pixels32[j + (i * texture.width)] = _overlayColor;
                    }
                }
            }
            texture.SetPixels32(pixels32);
            texture.Apply();
            return sprite;
        }

        private void SetupRootView(RootView rootView)
        {
            // Does nothing until the popup callback has run and set _image.
            if (this._image != null)
            {
                // Put the spotlight on top, then move it down to the tutorial dialog's and
                // tooltip's indices if they lie below; taking a lower sibling's index pushes that
                // sibling up one, so both draw above the dim layer.
                this.dialog.transform.SetAsLastSibling();
                Transform transform = this.dialog.transform.parent.FindChild("TutorialDialog");
                if ((transform != null) && (transform.GetSiblingIndex() < this.dialog.transform.GetSiblingIndex()))
                {
                    this.dialog.transform.SetSiblingIndex(transform.GetSiblingIndex());
                }
                transform = this.dialog.transform.parent.FindChild("TutorialTooltip");
                if ((transform != null) && (transform.GetSiblingIndex() < this.dialog.transform.GetSiblingIndex()))
                {
                    this.dialog.transform.SetSiblingIndex(transform.GetSiblingIndex());
                }
                // Searches every provider under the root view's parent and uses the first one that
                // returns a filter for this highlight type.
                foreach (ITutorialSpotlightProvider provider in rootView.transform.parent.GetComponentsInChildren<ITutorialSpotlightProvider>())
                {
                    ITutorialSpotlightFilter filter = provider.SpotlightFilterForType(this._message.highlightType);
                    if (filter != null)
                    {
                        this._image.sprite = this.SpriteForOrientation(DeviceUtils.IsGameLandscapeOrientation(), filter);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Tells the canvas whether the popup catches a touch; returning false inside the spotlight
        /// lets the touch reach the UI beneath.
        /// </summary>
        public class GraphicIgnoreRaycast : MonoBehaviour, ICanvasRaycastFilter
        {
            public ITutorialSpotlightFilter filter;

            public bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
            {
                if (this.filter == null)
                {
                    // With no filter the whole overlay blocks input.
                    return true;
                }
                if (DeviceUtils.IsGameLandscapeOrientation())
                {
                    // Landscape maps x onto 1136 and y onto 640; on a 2272 by 1280 screen the
                    // point (1136, 640) becomes (568, 320).
                    return !this.filter.IsInSpotlight((int) ((screenPoint.x / ((float) Screen.width)) * TutorialComponentSpotlight._referenceHeight), (int) ((screenPoint.y / ((float) Screen.height)) * TutorialComponentSpotlight._referenceWidth));
                }
                // Portrait maps x onto 640 and y onto 1136; on a 1080 by 1920 screen the point
                // (540, 960) becomes (320, 568).
                return !this.filter.IsInSpotlight((int) ((screenPoint.x / ((float) Screen.width)) * TutorialComponentSpotlight._referenceWidth), (int) ((screenPoint.y / ((float) Screen.height)) * TutorialComponentSpotlight._referenceHeight));
            }
        }
    }
}
