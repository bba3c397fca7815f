/*
 * Renders registered 3D UI models through a camera into one static RenderTexture sized from the
 * main view. It also packs the models' rectangles into a canvas the size of the camera viewport.
 * Setup waits until the main view has a size, then subscribes to performance tiers and mesh
 * updates. Initialize then builds the texture, camera, canvas and packer, and schedules a refresh.
 * At the end of a frame, the refresh packs the models. If packing returns null, it grows the size
 * by 200 in each direction and initializes again. Otherwise it picks constant rendering or
 * single-frame renders on demand.
 */
namespace Belsavel.UI
{
    using Belsavel;
    using UnityEngine;
    using Belsavel.UI.RectanglePacking;
    using System.Collections.Generic;
    using Belsavel.Core;
    using Belsavel.PerformanceTracking;

    public class UI3DCameraController : MonoBehaviour, IPerformanceListener
    {
        private enum RenderMode
        {
            Constant,
            OnDemand
        }

        /// <summary>
        /// Orthographic size used when the texture height equals the main view height; it scales
        /// with the ratio. A height of 1200 against 1000 gives 5 * 1.2 = 6.
        /// </summary>
        private const float kCameraViewportHeight = 5.0f;

        /// <summary>
        /// Static, so it fires at the end of every Initialize of any instance, including the
        /// re-initializations triggered by failed packing.
        /// </summary>
        public static S8Event OnInitializationComplete = new S8Event();

        [SerializeField]
        private Camera _targetCamera = null;

        private RectanglePacker<PackingSprite> _packer = null;
        private PackingCanvas _canvas = null;

        /// <summary>
        /// Shared by all instances; initializing any instance with a different size releases this
        /// texture and replaces it.
        /// </summary>
        private static RenderTexture _targetTexture = null;

        private IntVector2 _currentSize = IntVector2.Zero;
        private RenderMode _renderMode = RenderMode.Constant;

        private Coroutine _refreshCoroutine = null;
        private Coroutine _renderCoroutine = null;

        private List<IPackedRectangle> _activeObjects = new List<IPackedRectangle>();
        private PerformanceTier _currentPerformanceTier = PerformanceTier.HIGH;
        private PerformanceTier[] _trackingTiers = new PerformanceTier[]{PerformanceTier.LOW, PerformanceTier.HIGH};

        void IPerformanceListener.UpdateOnTierChange(PerformanceTier lastTier, PerformanceTier newTier)
        {
            this._currentPerformanceTier = newTier;
        }

        int IPerformanceListener.TrackingPriority()
        {
            return 1;
        }

        IEnumerable<PerformanceTier> IPerformanceListener.GetTiers()
        {
            return this._trackingTiers;
        }

        public static RenderTexture TargetTexture
        {
            get
            {
                return UI3DCameraController._targetTexture;
            }
        }

        public Camera TargetCamera
        {
            get
            {
                if (this._targetCamera == null)
                {
                    this._targetCamera = this.GetComponent<Camera>();
                }

                return this._targetCamera;
            }
        }

        private IntVector2 CurrentSize
        {
            get
            {
                return this._currentSize;
            }
            set
            {
                this._currentSize = value;
            }
        }

        /// <summary>
        /// Constant cancels a pending single-frame render and leaves the camera on. OnDemand
        /// renders one frame at once. The field is set first so that the mode check in
        /// RenderOneFrame lets that frame through.
        /// </summary>
        private RenderMode CameraRenderMode
        {
            get
            {
                return this._renderMode;
            }
            set
            {
                this._renderMode = value;

                if (this._renderMode == RenderMode.Constant)
                {
                    this.StopAsyncRender();
                    this.TargetCamera.enabled = true;
                }
                else if (this._renderMode == RenderMode.OnDemand)
                {
                    this.RenderOneFrame();
                }
            }
        }

        #region MonoBehaviour

        private void OnEnable()
        {
            this.Setup();
        }

        private void OnDisable()
        {
            MeshBakerManager.MeshUpdated -= this.RenderOneFrame;
            PerformanceHandlerFactory.GetInstance().RemoveListener(this);
        }

        /// <summary>
        /// Retries Setup when OnEnable returned early because the main view had no size yet.
        /// </summary>
        private void Start()
        {
            if (this._canvas == null)
            {
                this.Setup();
            }
        }

        #endregion

        #region Setup Methods

        private void Setup()
        {
            var mainView = ViewManagerRegistry.MainViewManager.transform as RectTransform;
            // Returns early only when both dimensions are zero; Start then tries again.
            if (mainView.rect.width == 0 && mainView.rect.height == 0)
                return;
            PerformanceHandlerFactory.GetInstance().AddListener(this);
            MeshBakerManager.MeshUpdated += this.RenderOneFrame;
            this.Initialize((int)mainView.rect.width, (int)mainView.rect.height);
        }

        /// <summary>
        /// Only adds and reparents the model; nothing is repacked until Refresh runs.
        /// </summary>
        public void AddObject(UI3DModel model)
        {
            this._activeObjects.Add(model);
            model.transform.SetParent(this.transform);
        }

        public bool RemoveObject(UI3DModel model)
        {
            return this._activeObjects.Remove(model);
        }

        /// <summary>
        /// Stopping first means at most one refresh coroutine is pending.
        /// </summary>
        public void Refresh()
        {
            this.StopAsyncRefresh();
            this.StartAsyncRefresh();
        }

        public void Initialize(int width, int height)
        {
            this.CurrentSize = IntVector2.Of(width, height);
            this.InitializeRenderTexture(this.CurrentSize.x, this.CurrentSize.y);

            var mainView = ViewManagerRegistry.MainViewManager.transform as RectTransform;
            // Height is an int and the rect height is a float, so this is floating-point division.
            var orthographicSize = kCameraViewportHeight * (height / mainView.rect.height);
            var aspect = (float)this.CurrentSize.x / (float)this.CurrentSize.y;
            this.InitializeTargetCamera(aspect, orthographicSize);

            // The packing canvas takes the viewport size, rounded down to whole units.
            var asyncViewport = CameraUtils.GetViewportSize(this.TargetCamera);
            var viewportWidth = Mathf.FloorToInt(asyncViewport.x);
            var viewportHeight = Mathf.FloorToInt(asyncViewport.y);
            this.InitializeCanvas(viewportWidth, viewportHeight);

            this.InitializePacker(this._canvas);

            this.Refresh();

            OnInitializationComplete.Invoke();
        }

        private void InitializeRenderTexture(int width, int height)
        {
            // isNew is true only when a texture already exists with a different size; a missing
            // texture is handled by the null check below.
            var isNew = UI3DCameraController._targetTexture != null ? (UI3DCameraController._targetTexture.width != width || UI3DCameraController._targetTexture.height != height) : false;

            if (isNew)
            {
                UI3DCameraController._targetTexture.Release();
            }

            if (UI3DCameraController._targetTexture == null || isNew)
            {
                // Created with a 16-bit depth buffer.
                UI3DCameraController._targetTexture = new RenderTexture(width, height, 16);
                UI3DCameraController._targetTexture.Create();
            }
        }

        private void InitializeTargetCamera(float aspect, float orthographicSize)
        {
            this.TargetCamera.aspect = aspect;
            this.TargetCamera.orthographicSize = orthographicSize;
            // The camera starts off, and AsyncRefresh then chooses how it renders.
            this.TargetCamera.enabled = false;
            this.TargetCamera.targetTexture = UI3DCameraController.TargetTexture;
        }

        private void InitializeCanvas(int viewportWidth, int viewportHeight)
        {
            this._canvas = new PackingCanvas(viewportWidth, viewportHeight);
        }

        private void InitializePacker(PackingCanvas canvas)
        {
            this._packer = new RectanglePacker<PackingSprite>(canvas);
        }

        #endregion

        #region Refresh Methods

        private void StartAsyncRefresh()
        {
            this._refreshCoroutine = CoroutineHelper.StartCoroutineWithBehaviour(this.AsyncRefresh(), this).Coroutine;
        }

        private void StopAsyncRefresh()
        {
            if (this._refreshCoroutine != null)
                this.StopCoroutine(this._refreshCoroutine);
        }

        private System.Collections.IEnumerator AsyncRefresh()
        {
            // Waiting until the end of the frame lets several adds in one frame be packed
            // together.
            yield return CoroutineHelper.WaitForEndOfFrame;

            if (this._activeObjects.Count > 0)
            {
                var sprite = this._packer.PackRectangles(this._activeObjects);
                if (sprite == null)
                {
                    // Example: 1024x768 becomes 1224x968. Initialize starts a new refresh, so this
                    // one ends here.
                    this.Initialize(this.CurrentSize.x + 200, this.CurrentSize.y + 200);
                    yield break;
                }
            }

            var hasAnimatedObjects = false;

            for (var i = 0; i < this._activeObjects.Count; ++i)
            {
                var model = this._activeObjects[i] as UI3DModel;

                if (model != null && model.ShouldAnimate)
                {
                    hasAnimatedObjects = true;
                    break;
                }
            }

            // Constant rendering needs both the high tier and at least one animating model;
            // otherwise models are rendered only on demand.
            if (this._currentPerformanceTier == PerformanceTier.HIGH && hasAnimatedObjects)
            {
                this.CameraRenderMode = RenderMode.Constant;
            }
            else if (this._activeObjects.Count == 0)
            {
                // With no models the camera is simply switched off, and the stored render mode is
                // left unchanged.
                this.TargetCamera.enabled = false;
            }
            else
            {
                this.CameraRenderMode = RenderMode.OnDemand;
            }
        }

        #endregion

        #region Render Methods

        private void RenderOneFrame()
        {
            // In constant mode the camera already renders every frame, and with no models there is
            // nothing to draw.
            if (this._activeObjects.Count == 0 || this.CameraRenderMode == RenderMode.Constant)
                return;

            this.StopAsyncRender();
            this.StartAsyncRender();
        }

        private void StartAsyncRender()
        {
            this._renderCoroutine = CoroutineHelper.StartCoroutineWithBehaviour(this.AsyncRender(), this).Coroutine;
        }

        private void StopAsyncRender()
        {
            if (this._renderCoroutine != null)
                this.StopCoroutine(this._renderCoroutine);
        }

        private System.Collections.IEnumerator AsyncRender()
        {
            // The camera is enabled only until the end of the current frame, so it renders one
            // frame into the texture.
            this.TargetCamera.enabled = true;
            yield return CoroutineHelper.WaitForEndOfFrame;
            this.TargetCamera.enabled = false;
        }

        #endregion
    }
}
