/*
 * Runs one shared scratch rig that is loaded from a prefab and reports how much of a target image
 * has been scratched. LoadScratcherEffectManager creates the single instance asynchronously.
 * Configure then sizes a RenderTexture to the target image's screen rectangle, makes it both the
 * image's texture and the camera's target, and hooks up drag listeners. While scratching is
 * enabled, a drag moves the eraser to the pointer and turns the camera on; GetProgress reads the
 * texture back and measures its non-transparent share. GetProgress returns 0 until Configure has
 * run, and Dispose undoes Configure and the load.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Belsavel.Core;

namespace Belsavel.UI
{
    /// <summary>
    /// Handles the responsibility of scratcher effect creation and management. The scrape/erase events are all handled here.
    /// </summary>
    public class ScratcherEffectManager : MonoBehaviour, IDisposable, IConfigurable<RawImage>
    {
        // -------------------------- Serialized Fields -------------------------- 
        
        [SerializeField] private Camera _camera;
        [SerializeField] private GameObject _eraser;
        [SerializeField] private Material _targetImageMaterial;

        [SerializeField] private int _sampleDivider = 1;

        // -------------------------- Private Fields -------------------------- 
        
        private static IPrefabLoadRequest _loadRequest;
        /// <summary>
        /// The single live manager, shared through static state. It is set when the prefab finishes
        /// loading and cleared by Dispose, so a new load is only possible after a dispose.
        /// </summary>
        private static ScratcherEffectManager _instance;
        
        private GameObject _parent;

        /// <summary>
        /// The GPU texture is copied into _temporaryTexture and read from there, so both are
        /// created at the same size in Configure.
        /// </summary>
        private Color32[] _temporaryPixels;
        private Texture2D _temporaryTexture;
        private RenderTexture _renderTexture;
        
        private RawImage _targetImage;
        private EventTrigger _targetEventTrigger;

        private CoroutineHelper _cameraToggleCoroutine;
        
        // -------------------------- Properties -------------------------- 

        public bool IsScratchingEnabled { get; set; }

        public int SampleDivider 
        {
            get { return _sampleDivider; }
            set { _sampleDivider = value; }
        }
        
        // -------------------------- Static Methods -------------------------- 
        
        public static void LoadScratcherEffectManager(Action<ScratcherEffectManager> loadedCallback)
        {
            // Returning without calling back leaves the caller waiting forever, so callers must
            // pass a callback.
            if (loadedCallback == null) return;
        
            // Only attempt to load if we don't already have a load request and an instance as well
            if (_loadRequest != null || _instance != null)
            {
                // A load is already pending or an instance already exists, so the caller gets null
                // at once instead of a second rig.
                loadedCallback(null);
                return;
            }
        
            GameObject parent = new GameObject("ScratcherEffectContainer");
            _loadRequest = PrefabLoader.InstantiateOnObject(parent, "ScratcherEffectRig", go =>
            {
                // The pending request is cleared first, so once the instance is set a later call
                // is refused because of _instance alone.
                _loadRequest = null;
            
                _instance = go.GetComponent<ScratcherEffectManager>();
                // Only set on this load path, so Dispose only tears down the container on managers
                // created here.
                _instance._parent = parent;
            
                loadedCallback(_instance);
            });
        }

        public static void CancelLoadScratcherEffectManager()
        {
            if (_loadRequest != null)
            {
                _loadRequest.Cancel();
                _loadRequest = null;
            }
        }

        // -------------------------- Public Methods -------------------------- 
    
        public void Dispose()
        {
            // Clearing the static reference lets LoadScratcherEffectManager create a new rig after
            // this one is disposed.
            _instance = null;
            if (_temporaryTexture != null) Destroy(_temporaryTexture);
            _temporaryTexture = null;
            
            UnregisterForInputEvents();
            
            if (_renderTexture != null)
            {
                _renderTexture.Release();
                Destroy(_renderTexture);
                _renderTexture = null;
            }
            
            // _parent is the container created in LoadScratcherEffectManager, and it is destroyed
            // together with the rig.
            if (_parent != null)
            {
                PrefabLoader.DestroyObject(gameObject, "ScratcherEffectRig", 1, string.Empty);
                Destroy(_parent);
                _parent = null;
            }
        }
    
        public float GetProgress()
        {
            // Configure has not run yet (or Dispose has), so there is nothing to measure and
            // progress is 0.
            if (_renderTexture == null)
            {
                return 0f;
            }
            
            var captureRect = new Rect(0f, 0f, _renderTexture.width, _renderTexture.height);

            // ReadPixels copies from the active RenderTexture, so this one is made active only for
            // the copy and then reset.
            RenderTexture.active = _renderTexture;
            _temporaryTexture.ReadPixels(captureRect, 0, 0, false);
            RenderTexture.active = null;

            _temporaryPixels = _temporaryTexture.GetPixels32();
            
            int clearPixels = 0;
            // SampleDivider must be positive for this loop to advance; a value of 2 checks every
            // other pixel.
            for (var i = 0; i < _temporaryPixels.Length; i += SampleDivider)
            {
                // Alpha is a byte here, so this counts every sampled pixel whose alpha is not
                // exactly zero.
                if (!Mathf.Approximately((float)_temporaryPixels[i].a, 0f))
                {
                    clearPixels++;
                }
            }
            // Divides by the number of pixels sampled. For example, 5000 pixels with SampleDivider
            // 2 gives 2500 samples, and 1250 non-transparent ones give 0.5.
            return (float)clearPixels / ((float)_temporaryPixels.Length / (float)SampleDivider);
        }
        
        public void ResetScratcher()
        {
            IsScratchingEnabled = false;
            // Clearing to transparent gives zero alpha everywhere, so GetProgress drops to 0.
            SetRenderTextureColor(Color.clear);
            TurnOffDrawing();
        }

        public void ClearScratcher()
        {
            IsScratchingEnabled = false;
            // Opaque black has full alpha, so after this GetProgress reports 1.
            SetRenderTextureColor(Color.black);
            TurnOffDrawing();
        }

        public void Configure(RawImage targetImage)
        {
            _targetImage = targetImage;

            // ------ Image Setup ------

            // The image will be the dimension of the target image's rectangle
            Rect screenRect = _targetImage.rectTransform.GetScreenRect(_targetImage.canvas.worldCamera);

            // RenderTextures must have integer dimensions
            int width = Mathf.FloorToInt(screenRect.width);
            // Floors each side, so a 300.7 by 120.2 screen rect gives a 300 by 120 texture. Both
            // textures share this size so the read-back fits.
            int height = Mathf.FloorToInt(screenRect.height);
            
            _renderTexture = new RenderTexture(width, height, 0, RenderTextureFormat.ARGB32);
            _temporaryTexture = new Texture2D(width, height, TextureFormat.ARGB32, false);
            
            targetImage.texture = _renderTexture;
            
            _camera.targetTexture = _renderTexture;

            if (_targetImageMaterial != null)
            {
                targetImage.material = _targetImageMaterial;
            }

            // ------ Input Handling ------
            
            RegisterForInputEvents(targetImage);
            
            // ------ Cleanup ------

            ResetScratcher();
        }
    
        // -------------------------- Input Events -------------------------- 
    
        private void OnBeginDrag(BaseEventData eventData)
        {
            // Drags are ignored until a caller enables scratching, which ScratcherEffect's
            // coroutine does once a manager is available.
            if (!IsScratchingEnabled) return;
            
            MoveEraserWithTouch(eventData);
            // The eraser is moved before drawing starts, so the first rendered frame already has
            // it under the pointer.
            TurnOnDrawing();
        }
        
        private void OnDrag(BaseEventData eventData)
        {
            if (!IsScratchingEnabled) return;
            
            MoveEraserWithTouch(eventData);
        }
        
        private void OnEndDrag(BaseEventData eventData)
        {
            if (!IsScratchingEnabled) return;

            // Ending the drag hides the eraser and stops the camera, so nothing more is drawn
            // until the next drag begins.
            TurnOffDrawing();
        }

        // -------------------------- Private Methods -------------------------- 

        private void MoveEraserWithTouch(BaseEventData eventData)
        {
            // Check to ensure we're using the correct eventData object
            var pointerEventData = eventData as PointerEventData;
            
            // Only pointer events carry a screen position, so any other event data leaves the
            // eraser where it is.
            if (pointerEventData == null) return;
            
            var localPoint = new Vector2();
            var screenPoint = pointerEventData.pointerCurrentRaycast.screenPosition;
            
            var worldCam = _targetImage.canvas.worldCamera;

            // This will be set if the hit is within the rect transform of the image (which is where we want the image to display)
            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(_targetImage.rectTransform, screenPoint, worldCam, out localPoint))
            {
                // Points outside the image's rect fail the test above, so the eraser keeps its
                // last position.
                _eraser.transform.localPosition = localPoint;
            }
        }

        // -------------------------- Input Registration Methods -------------------------- 

        private void RegisterForInputEvents(RawImage targetImage)
        {
            if (_targetEventTrigger != null)
            {
                // Listeners are taken off the previous trigger first, so calling Configure again
                // leaves no handlers on the old image.
                UnregisterForInputEvents();
            }
            
            _targetEventTrigger = targetImage.GetOrAddComponent<EventTrigger>();
            
            _targetEventTrigger.AddListenerForType(EventTriggerType.BeginDrag, OnBeginDrag);
            _targetEventTrigger.AddListenerForType(EventTriggerType.Drag, OnDrag);
            _targetEventTrigger.AddListenerForType(EventTriggerType.EndDrag, OnEndDrag);
        }

        private void UnregisterForInputEvents()
        {
            if (_targetEventTrigger == null) return;
            
            _targetEventTrigger.RemoveListenerForType(EventTriggerType.BeginDrag, OnBeginDrag);
            _targetEventTrigger.RemoveListenerForType(EventTriggerType.Drag, OnDrag);
            _targetEventTrigger.RemoveListenerForType(EventTriggerType.EndDrag, OnEndDrag);

            // Dropping the reference makes a second call return early through the null check
            // above, so Dispose after a reset is harmless.
            _targetEventTrigger = null;
        }

        // -------------------------- Rendering Methods -------------------------- 
    
        private void SetRenderTextureColor(Color color)
        {
            if (_renderTexture != null)
            {
                RenderTexture.active = _renderTexture;
            
                GL.Begin(GL.TRIANGLES);
            
                // Clears both color and depth of the active RenderTexture to the given color.
                GL.Clear(true, true, color);
        
                GL.End();
            
                RenderTexture.active = null;
            }
        }
        
        private void TurnOffDrawing()
        {
            _eraser.SetActive(false);
            // The camera is disabled right away, so the texture keeps whatever was drawn so far.
            _camera.enabled = false;
        }
    
        private void TurnOnDrawing()
        {
            _eraser.SetActive(true);
            
            if (_cameraToggleCoroutine != null)
            {
                // A new drag stops any camera enable that is still pending, so only one coroutine
                // runs at a time.
                _cameraToggleCoroutine.Stop();
            }

            _cameraToggleCoroutine = CoroutineHelper.StartCoroutine(TurnOnCameraCoroutine());
        }

        private IEnumerator TurnOnCameraCoroutine()
        {
            // The camera is enabled only after the current frame ends, one frame after the eraser
            // has been shown and moved.
            yield return CoroutineHelper.WaitForEndOfFrame;
            _camera.enabled = true;
        }
    }
}
