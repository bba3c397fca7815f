/*
 * Shows a 3D model inside a UI rect. It loads a prefab, or takes a supplied GameObject, under a
 * pivot and hands it to a UI3DModel that renders through the shared UI3D camera; the RawImage
 * displays that camera's target texture, cropped to the model's region. When only a sprite name is
 * given, the fallback Image loads it instead. Update calls Setup lazily until something is loaded,
 * and Setup always runs Cleanup first. As the model's delegate, the class supplies its world size,
 * alignment and animate flag, and it recomputes the crop after each repack.
 */
using Belsavel.Core;
using Belsavel.InputHandling;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

namespace Belsavel.UI
{
    /// <summary>
    /// A single 3D model for rendering on a UGUI canvas.
    /// E.g. miniograph, existing sprite, etc. this model can be added to a pivot object and properties can be set based off the
    /// model's inspector values.
    /// </summary>
    [RequireComponent( typeof( RectTransform ) )]
    public class UI3DImage : MonoBehaviour, IUI3DModelDelegate
    {
        //The name of the prefab to load and display
        [SerializeField]
        string _prefabName = string.Empty;

        //Generally used for models migrated from a fallback sprite, this is the name of the png
        [SerializeField]
        string _fallbackSpriteName = string.Empty;

        //You can optionally just attach a game object copy instead of making a pool request to a prefab
        [SerializeField, Optional]
        GameObject _gameObjectCopy = null;

        [InspectorComment( "If marked false, this image will not animate unless other animated objects are visible.", false, "" )]
        [SerializeField]
        bool _shouldAnimate = true;

        [InspectorComment( "If marked true, we assume that the image will not move. Setting this to false impacts performance.", false, "" )]
        [SerializeField]
        bool _isStatic = true;

        [SerializeField]
        SpriteAlignment _spriteAlignment = SpriteAlignment.Center;

        public event System.Action On3DModelFullyLoaded = delegate { };

        [SerializeField]
        bool _scriptWasAdded = false;

        [SerializeField]
        GameObject _prefabParent = null;

        [SerializeField]
        RawImage _rawImage = null;

        [SerializeField]
        Image _fallbackImage = null;

        /// <summary>
        /// Pending prefab load; Cleanup cancels and clears it before any new Setup.
        /// </summary>
        IPrefabLoadRequest _prefabLoadRequest = null;
        UI3DModel _loadedModel;
        /// <summary>
        /// Set once Setup has run while enabled; Update keeps calling Setup while it is false, and
        /// Cleanup resets it.
        /// </summary>
        bool _hasLoaded = false;
        UI3DCameraController _cameraController = null;
        RectTransform _rectTransform = null;
        PrefabObjectPoolingConfig _prefabLoaderConfig;
        /// <summary>
        /// Cached world-space size of the rect, cleared in Update whenever a non-static image's
        /// transform changes.
        /// </summary>
        Vector2? _imageWorldSize;

        GameObject _spinner;
        IPrefabLoadRequest _spinnerLoadRequest = null;
        string _spinnerName = "LoadingSpinner";

        static string kObjectPoolPrefix = "ui3dimage";
        static int kObjectPoolLimit = 3;

        static int kSpinnerPoolLimit = 10;
        /// <summary>
        /// Spinners share the image pool prefix but allow up to 10 pooled instances, against 3 for
        /// models.
        /// </summary>
        static PrefabObjectPoolingConfig kSpinnerPrefabLoadConfig = new PrefabObjectPoolingConfig(string.Empty, kObjectPoolPrefix, kSpinnerPoolLimit);

        Vector2 IUI3DModelDelegate.ImageWorldSize
        {
            get
            {
                // Measures the rect in world space. Half the rect size, scaled by the canvas scale
                // factor, is taken as two screen points and projected through the UI camera onto
                // the rect's plane. For a 200 by 100 rect at scale factor 2, the points are
                // (-200,-100) and (200,100), and the size is the difference between their world
                // positions.
                if (_imageWorldSize == null)
                {
                    Camera cachedCamera = CameraUtils.GetCameraByName("UI");
                    float canvasScaleFactor = gameObject.GetComponentInParent<Canvas>().scaleFactor;
                    Vector2 bottomLeftPointInScreenSpace = new Vector2(-RectTransform.rect.width / 2, -RectTransform.rect.height / 2) * canvasScaleFactor;
                    Vector2 topRightPointInScreenSpace = new Vector2(RectTransform.rect.width / 2, RectTransform.rect.height / 2) * canvasScaleFactor;
                    Vector3 bottomLeftPointInWorldSpace = new Vector3();
                    Vector3 topRightPointInWorldSpace = new Vector3();
                    RectTransformUtility.ScreenPointToWorldPointInRectangle(RectTransform, bottomLeftPointInScreenSpace, cachedCamera, out bottomLeftPointInWorldSpace);
                    RectTransformUtility.ScreenPointToWorldPointInRectangle(RectTransform, topRightPointInScreenSpace, cachedCamera, out topRightPointInWorldSpace);
                    _imageWorldSize = new Vector2(topRightPointInWorldSpace.x - bottomLeftPointInWorldSpace.x, topRightPointInWorldSpace.y - bottomLeftPointInWorldSpace.y);
                }
                return _imageWorldSize.Value;
            }
        }

        SpriteAlignment IUI3DModelDelegate.SpriteAlignment
        {
            get
            {
                return _spriteAlignment;
            }
        }

        bool IUI3DModelDelegate.ShouldAnimate
        {
            get
            {
                return _shouldAnimate;
            }
        }

        void IUI3DModelDelegate.OnRepackingComplete( UI3DModel model )
        {
            RefreshUV( model );
        }

        public UI3DCameraController CameraController
        {
            get
            {
                // Looked up once by camera name and cached; UI3DModel finds the same controller
                // the same way.
                if (_cameraController == null)
                {
                    _cameraController = CameraUtils.GetCameraByName("UI3D").GetComponent<UI3DCameraController>();
                }
                return _cameraController;
            }
        }

        RectTransform RectTransform
        {
            get
            {
                if (_rectTransform == null)
                {
                    _rectTransform = gameObject.GetRequiredComponent<RectTransform>();
                }
                return _rectTransform;
            }
        }

        protected GameObject PrefabParent
        {
            get
            {
                if (_prefabParent == null)
                {
                    // A child named Pivot, if present, receives the loaded model; otherwise the
                    // model goes directly under this object.
                    Transform possiblePivot = transform.Find("Pivot");
                    if (possiblePivot != null)
                    {
                        _prefabParent = possiblePivot.gameObject;
                    }
                    else
                    {
                        _prefabParent = gameObject;
                    }
                }
                return _prefabParent;
            }
        }

        public PrefabObjectPoolingConfig PrefabLoaderConfig
        {
            get
            {
                // A null pool key marks the config as not yet filled in; the first read sets an
                // empty key, the shared prefix and a limit of 3.
                if (_prefabLoaderConfig.objectPoolKey == null)
                {
                    _prefabLoaderConfig.objectPoolKey = string.Empty;
                    _prefabLoaderConfig.objectPoolingPrefix = kObjectPoolPrefix;
                    _prefabLoaderConfig.objectPoolingLimit = kObjectPoolLimit;
                }
                return _prefabLoaderConfig;
            }
        }

        public GameObject Pivot
        {
            get
            {
                return PrefabParent;
            }
        }

        public RawImage RawImage
        {
            get
            {
                if (_rawImage == null)
                {
                    // GetComponentInChildren also checks this object itself, so unless one was
                    // assigned, the first RawImage on this object or below it is used.
                    _rawImage = gameObject.GetComponentInChildren<RawImage>();
                }
                return _rawImage;
            }
        }

        public Image FallbackImage
        {
            get
            {
                if (_fallbackImage == null)
                {
                    _fallbackImage = gameObject.GetComponentInChildren<Image>();
                }
                return _fallbackImage;
            }
        }

        void OnEnable()
        {
            // Assigns the texture now, and again when the camera controller reports
            // initialization, in case the target texture was not ready yet.
            AssignTargetTexture();
            UI3DCameraController.OnInitializationComplete += AssignTargetTexture;
        }

        void Update()
        {
            // Images that move drop the cached size and recompute the crop each time the transform
            // changes; static ones keep their first measurement.
            if (!_isStatic && transform.hasChanged)
            {
                _imageWorldSize = null;
                if(_loadedModel != null)
                {
                    RefreshUV(_loadedModel);
                }
                transform.hasChanged = false;
            }
            if (!_hasLoaded)
            {
                // Prefab or sprite names take priority over an attached GameObject copy.
                if (!string.IsNullOrEmpty(_prefabName) || !string.IsNullOrEmpty(_fallbackSpriteName))
                {
                    Setup(_prefabName, _fallbackSpriteName);
                }
                else if (_gameObjectCopy != null)
                {
                    Setup(_gameObjectCopy);
                }
            }
        }

        void OnDisable()
        {
            UI3DCameraController.OnInitializationComplete -= AssignTargetTexture;
            // Disabling releases the model; since _hasLoaded is now false, Update loads it again
            // after the component is re-enabled.
            Cleanup();
        }

        public void Setup(string prefabName, string fallbackSpriteName = null, bool shouldAddLoadingSpinner = true)
        {
            Cleanup();
            this._prefabName = prefabName;
            this._fallbackSpriteName = fallbackSpriteName;
            // While the component is inactive, Setup only stores the names; Update performs the
            // load once it is enabled.
            if (isActiveAndEnabled)
            {
                if (string.IsNullOrEmpty(_prefabName))
                {
                    // An empty prefab name falls back to the sprite, which may be given as a URL
                    // or as a sprite name.
                    SetupFallback();
                }
                else
                {
                    LoadPrefab(shouldAddLoadingSpinner);
                }
                _hasLoaded = true;
            }
        }

        public void Setup(GameObject gameObject)
        {
            Cleanup();
            if (!object.Equals(_gameObjectCopy, gameObject))
            {
                _gameObjectCopy = gameObject;
            }
            if (isActiveAndEnabled)
            {
                // The supplied object is set up directly, without a prefab load, after its
                // transform is reset.
                _gameObjectCopy.transform.Reset();
                SetupModel(_gameObjectCopy);
                _hasLoaded = true;
            }
        }

        public void Cleanup()
        {
            _hasLoaded = false;
            if (_prefabLoadRequest != null)
            {
                _prefabLoadRequest.Cancel();
                _prefabLoadRequest = null;
            }
            CleanupModel();
            if (!ApplicationLifecycleUtils.IsQuitting())
            {
                RawImage.gameObject.SetActive(false);
                FallbackImage.gameObject.SetActive(false);
            }
            RemoveLoadingSpinner();
        }

        void AssignTargetTexture()
        {
            RawImage.texture = UI3DCameraController.TargetTexture;
        }

        void LoadPrefab(bool shouldAddLoadingSpinner)
        {
            bool shouldLoadDecorationNodes = false;
            // A prefab missing from the pool means a fresh load. Only then is a spinner shown and
            // decoration nodes generated before the model is set up; pooled instances go straight
            // to SetupModel. The pool key is the prefix followed by the prefab name.
            if (!ObjectPoolFactory.GetObjectPool(string.Empty).HasObject(kObjectPoolPrefix + _prefabName))
            {
                if (shouldAddLoadingSpinner)
                {
                    AddLoadingSpinner();
                }
                shouldLoadDecorationNodes = true;
            }
            _prefabLoadRequest = PrefabLoader.InstantiateOnObject(PrefabParent, _prefabName, delegate (GameObject loadedGO)
            {
                loadedGO.transform.Reset();
                if (shouldLoadDecorationNodes)
                {
                    PrepareDecorationNodes(loadedGO);
                }
                else
                {
                    SetupModel(loadedGO);
                }
            },
            null, null, PrefabLoaderConfig);
        }

        void PrepareDecorationNodes(GameObject loadedGO)
        {
            IUI3DDecorationNodesGenerator decorationNodesGenerator = UI3DDecorationNodesGeneratorFactory.GetUIDecorationNodesGenerator();
            decorationNodesGenerator.GenerateNodes(loadedGO, PrefabParent, delegate ()
            {
                SetupModel(loadedGO);
            });
        }

        void SetupModel(GameObject loadedGO)
        {
            // GetOrAddComponent lets a reused pooled instance keep its UI3DModel. Setup registers
            // the model with the camera controller, and the crop is computed later, when the model
            // reports a finished repack.
            IUI3DBounder bounder = new UI3DMeshBounder(loadedGO);
            _loadedModel = loadedGO.GetOrAddComponent<UI3DModel>();
            _loadedModel.Setup(this, bounder);
            RemoveLoadingSpinner();
            // Raised only here, after the spinner is removed; the empty default handler means no
            // null check is needed.
            On3DModelFullyLoaded();
        }

        void CleanupModel()
        {
            if (_loadedModel == null)
            {
                return;
            }
            _loadedModel.Cleanup();
            // The model is released under the stored prefab name, so _prefabName must not change
            // between setup and cleanup; Setup runs Cleanup before overwriting it.
            PrefabLoader.DestroyObject(_loadedModel.gameObject, _prefabName);
            _loadedModel = null;
        }

        void SetupFallback()
        {
            FallbackImage.gameObject.SetActive(true);
            if (_fallbackSpriteName.CheckValidURL())
            {
                FallbackImage.AsyncLoadSpriteFromURL(_fallbackSpriteName);
            }
            else
            {
                FallbackImage.AsyncLoadSprite(_fallbackSpriteName);
            }
        }

        void RefreshUV(UI3DModel model)
        {
            // Crops the camera's view around the model. The model center is taken in the camera's
            // local space, where the view is centered. It is then shifted by half the viewport
            // minus half the image, so the crop's bottom-left becomes the origin, and divided by
            // the viewport. With a 100 by 100 viewport, a 20 by 20 image and a center at (10,-5)
            // with no alignment, x is 10+50-10=50 and y is -5+50-10=35, giving the rect (0.5,
            // 0.35, 0.2, 0.2).
            Vector2 size = ((IUI3DModelDelegate)this).ImageWorldSize;
            Vector2 position = CameraController.transform.InverseTransformPoint(model.CachedWorldCenter);
            Vector2 viewportSize = CameraUtils.GetViewportSize(CameraController.TargetCamera);
            Vector2 alignmentOffset = GetUVOffsetForAlignment(model.CachedWorldCenter, size, model.CachedBoundingPoints);

            position.x += viewportSize.x / 2.0f - size.x / 2.0f + alignmentOffset.x;
            position.y += viewportSize.y / 2.0f - size.y / 2.0f + alignmentOffset.y;

            // The raw image is first shown here, so it stays hidden until the model's first
            // repack.
            RawImage.gameObject.SetActive(true);
            RawImage.uvRect = new Rect(position.x / viewportSize.x, position.y / viewportSize.y, size.x / viewportSize.x, size.y / viewportSize.y);
        }

        Vector2 GetUVOffsetForAlignment(Vector2 position, Vector2 size, Vector2[] boundingPoints)
        {
            Vector2 topPoint = boundingPoints[0];
            Vector2 rightPoint = boundingPoints[1];
            Vector2 bottomPoint = boundingPoints[2];
            Vector2 leftPoint = boundingPoints[3];

            Vector2 offset = new Vector2();

            // Each aligned side moves the crop so that its edge meets the model's extreme point on
            // that side. For top alignment with center y 0, height 10 and top point 3, the offset
            // is -(0+5-3) = -2, which moves the crop's top edge down to 3.
            if (_spriteAlignment.IsTopAligned())
            {
                offset.y -= position.y + size.y / 2.0f - topPoint.y;
            }
            if (_spriteAlignment.IsRightAligned())
            {
                offset.x -= position.x + size.x / 2.0f - rightPoint.x;
            }
            if (_spriteAlignment.IsBottomAligned())
            {
                offset.y += bottomPoint.y - (position.y - size.y / 2.0f);
            }
            if (_spriteAlignment.IsLeftAligned())
            {
                offset.x += leftPoint.x - (position.x - size.x / 2.0f);
            }

            return offset;
        }

        void AddLoadingSpinner()
        {
            // The spinner is parented to this object, not to the pivot, and uses its own pool
            // config.
            _spinnerLoadRequest = PrefabLoader.InstantiateOnObject(this.gameObject, _spinnerName, delegate (GameObject obj)
            {
                _spinner = obj;
            },
            null, null, kSpinnerPrefabLoadConfig);
        }

        void RemoveLoadingSpinner()
        {
            StopAllCoroutines();
            // A spinner that is still loading is cancelled, and a loaded one is returned under the
            // spinner config, so either state is cleared.
            if (_spinnerLoadRequest != null)
            {
                _spinnerLoadRequest.Cancel();
                _spinnerLoadRequest = null;
            }
            if (_spinner != null)
            {
                PrefabLoader.DestroyObject(_spinner, _spinnerName, kSpinnerPrefabLoadConfig);
                _spinner = null;
            }
        }
    }    
}
