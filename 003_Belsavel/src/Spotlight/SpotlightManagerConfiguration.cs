/*
 * Renders registered spotlight objects into a downscaled off-screen texture.
 * SpotlightManagerConfiguration builds a SpotlightManager in Awake only when camera and canvas are
 * set, then registers it with SpotlightManagerFactory, whose GetManager throws until then.
 * GetAndUpdateSpotlightTexture rebuilds the texture if the screen size changed. It then renders
 * the spotlight camera with the custom layer, a solid clear color and the canvas pointed at it.
 * Each object is enabled only for that render.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.UI.Spotlight;

namespace Belsavel.Spotlight
{
    /// <summary>
    /// Serializable so Unity stores and edits these fields as part of
    /// SpotlightManagerConfiguration.
    /// </summary>
    [Serializable]
    public class SpotlightManagerConfig
    {
        /// <summary>
        /// Defaults to half-grey at half alpha; this color fills the texture wherever the custom
        /// layer draws nothing.
        /// </summary>
        public Color spotlightCustomBackgroundColor = new Color(0.5F, 0.5F, 0.5F, 0.5F);
        public LayerMaskSingle spotlightCustomLayer;
        public Camera spotlightCamera;
        public Canvas spotlightUICanvas;

        [Header("Optional")]
        public Material spotlightMaterial = null;
    }

    public class SpotlightManager : IDisposable, IConfigurable<SpotlightManagerConfig>, ISpotlightManager
    {
        public SpotlightManager()
        {
            _spotlights = new List<ISpotlightObject>();

            // The texture is sized from the current screen at construction, before Configure has
            // run.
            CreateRenderTextureIfNecessary();
            _viewController = new Belsavel.UI.Spotlight.SpotlightViewController();
            // Subscribed for the manager's lifetime; Dispose must run to unsubscribe, which
            // OnDestroy does.
            DeviceOrientationEventManager.Instance.DeviceOrientationChanged += HandleDeviceOrientationChanged;
        }

        public void Dispose()
        {
            DeviceOrientationEventManager.Instance.DeviceOrientationChanged -= HandleDeviceOrientationChanged;
        }

        public void Configure(SpotlightManagerConfig config)
        {
            _customLayer = config.spotlightCustomLayer;
            _customBackgroundColor = config.spotlightCustomBackgroundColor;
            _spotlightCamera = config.spotlightCamera;
            _uiCanvas = config.spotlightUICanvas;
            // Until Configure runs, camera and canvas are null and UpdateRenderTexture returns
            // without rendering.
            _viewController.SetSpotlightMaterial(config.spotlightMaterial);
        }

        public ISpotlightViewController SpotlightViewController
        {
            get
            {
                return _viewController;
            }
        }

        public int CurrentSpotlightCount
        {
            get
            {
                return _spotlights.Count;
            }
        }

        public void AddSpotlight(ISpotlightObject spotlight)
        {
            _spotlights.Add(spotlight);
        }

        public void RemoveSpotlight(ISpotlightObject spotlight)
        {
            _spotlights.Remove(spotlight);
        }

        public Texture GetAndUpdateSpotlightTexture()
        {
            // Any width or height change, such as a rotation, releases the texture so the call
            // below rebuilds it at the new size.
            if (_cachedScreenWidth != DeviceUtils.ScreenWidth() || _cachedScreenHeight != DeviceUtils.ScreenHeight())
            {
                _renderTexture.Release();
                _renderTexture = null;
            }

            CreateRenderTextureIfNecessary();
            UpdateRenderTexture();
            return _renderTexture;
        }

        private void HandleDeviceOrientationChanged()
        {
            _viewController.Refresh();
        }

        private void CreateRenderTextureIfNecessary()
        {
            if (_renderTexture == null)
            {
                int width = DeviceUtils.ScreenWidth();
                int height = DeviceUtils.ScreenHeight();
                // At factor 4 a 1920x1080 screen gives 480x270; integer division truncates, so a
                // width of 1366 gives 341. There is no depth buffer, and RGB565 has no alpha
                // channel.
                _renderTexture = new RenderTexture(width / kDownsizeFactor, height / kDownsizeFactor, 0, RenderTextureFormat.RGB565);
                _cachedScreenWidth = width;
                _cachedScreenHeight = height;
            }
        }

        private void UpdateRenderTexture()
        {
            // A missing or inactive camera, or a missing canvas, skips the render and leaves the
            // texture's old contents.
            if (_spotlightCamera == null)
            {
                return;
            }

            if (!_spotlightCamera.isActiveAndEnabled)
            {
                return;
            }

            if (_uiCanvas == null)
            {
                return;
            }

            // save off old camera and settings to restore after render
            Camera oldRenderCamera = _uiCanvas.worldCamera;
            int oldCullingMask = _spotlightCamera.cullingMask;
            Color oldBackgroundColor = _spotlightCamera.backgroundColor;
            CameraClearFlags oldClearFlags = _spotlightCamera.clearFlags;


            // Only the custom layer is drawn, over a solid background of the configured color.
            _spotlightCamera.cullingMask = _customLayer.value;
            _spotlightCamera.clearFlags = CameraClearFlags.SolidColor;
            _spotlightCamera.backgroundColor = _customBackgroundColor;

            // render camera to texture
            _uiCanvas.worldCamera = _spotlightCamera;

            // enable the spotlight
            _spotlights.ForEach(EnableSpotlight);

            // Objects are enabled on the custom layer just before this render and disabled right
            // after, so their enabled state lasts only for this pass.
            CameraUtils.RenderCameraToTexture(_spotlightCamera, _renderTexture);

            // re-disable the spotlight
            _spotlights.ForEach(DisableSpotlight);

            // reset attributes
            _spotlightCamera.cullingMask = oldCullingMask;
            // Restoring every saved setting leaves the camera and canvas exactly as they were
            // before the call.
            _spotlightCamera.clearFlags = oldClearFlags;
            _spotlightCamera.backgroundColor = oldBackgroundColor;

            _uiCanvas.worldCamera = oldRenderCamera;
        }

        private void EnableSpotlight(ISpotlightObject spotlight)
        {
            // Null entries in the list are skipped instead of throwing.
            if (spotlight == null)
            {
                return;
            }
            spotlight.EnableSpotlight(_customLayer.valueIndex, _uiCanvas);
        }

        private void DisableSpotlight(ISpotlightObject spotlight)
        {
            if (spotlight == null)
            {
                return;
            }
            spotlight.DisableSpotlight(_customLayer.valueIndex, _uiCanvas);
        }

        private const int kDownsizeFactor = 4; // modify this number to get better resolution vs. performance. larger number = worse resolution = faster.

        private List<ISpotlightObject> _spotlights;
        private RenderTexture _renderTexture;
        
        private ISpotlightViewController _viewController;

        private LayerMaskSingle _customLayer;
        private Color _customBackgroundColor;

        private Canvas _uiCanvas;
        private Camera _spotlightCamera;

        /// <summary>
        /// Screen size at the last texture creation, compared on each call to detect resizes.
        /// </summary>
        private int _cachedScreenWidth;
        private int _cachedScreenHeight;
    }

    public class SpotlightManagerConfiguration : MonoBehaviour
    {
        [SerializeField]
        private SpotlightManagerConfig _configuration;

        private SpotlightManager _manager;

        void Awake()
        {
            // Without a camera or canvas no manager is created or registered, and GetManager will
            // throw unless something else set one.
            if (_configuration.spotlightCamera == null)
            {
                return;
            }

            if (_configuration.spotlightUICanvas == null)
            {
                return;
            }

            _manager = new SpotlightManager();
            _manager.Configure(_configuration);
            // Registration is global; a later Awake on another instance replaces this manager.
            SpotlightManagerFactory.SetManager(_manager);
        }

        void OnDestroy()
        {
            if (_manager != null)
            {
                _manager.Dispose();
                _manager = null;
            }
        }
    }

    public static class SpotlightManagerFactory
    {
        public static void SetManager(ISpotlightManager spotlightManager)
        {
            _spotlightManager = spotlightManager;
        }

        public static ISpotlightManager GetManager()
        {
            if (_spotlightManager == null)
            {
                // Throws instead of returning null when nothing has been registered.
                throw new Exception("Manager not set for SpotlightManagerFactory. Please make sure to call SetManager on initialization.");
            }
            return _spotlightManager;
        }

        private static ISpotlightManager _spotlightManager = null;
    }
}
