/*
 * Fits a loaded 3D object into a slot of the UI3D camera's packing canvas and reports where it
 * ended up. Setup registers the object with the camera controller, scales it to the delegate's
 * image size and moves it onto the UI3D layer. When repacking completes, RefreshPosition moves the
 * object to its packed Position and caches its world bounding points and center, and then the
 * delegate recomputes its crop.
 */
using Belsavel.Core;
using Belsavel.UI.RectanglePacking;
using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// A 3D model which can be rendered onto a seperate layer of the UGUI canvas via a camera.
    /// </summary>
    public class UI3DModel : MonoBehaviour, IPackedRectangle
    {
        IUI3DModelDelegate _delegate;
        IUI3DBounder _bounder;
        UI3DCameraController _cameraController = null;
        IntVector2 _position;

        UI3DCameraController CameraController
        {
            get
            {
                if (_cameraController == null)
                {
                    _cameraController = CameraUtils.GetCameraByName("UI3D").GetComponent<UI3DCameraController>();
                }
                return _cameraController;
            }
        }

        Bounds CachedLocalBounds { get; set; }

        public Vector2[] CachedBoundingPoints { get; private set; }

        public Vector3 CachedWorldCenter { get; private set; }

        public bool ShouldAnimate
        {
            get
            {
                return _delegate.ShouldAnimate;
            }
        }

        public IntVector2 Position
        {
            get
            {
                return _position;
            }
            set
            {
                _position = value;
            }
        }

        public IntVector2 Size
        {
            get
            {
                Vector2 scaledSize = _delegate.ImageWorldSize;
                // Slot size rounds the world size up, so an image of 3.2 by 1.5 takes a 4 by 2
                // slot.
                return IntVector2.Of(Mathf.CeilToInt(scaledSize.x), Mathf.CeilToInt(scaledSize.y));
            }
        }

        public IPackingCanvas Canvas { get; set; }

        public void OnRepackingComplete()
        {
            RefreshPosition();
            _delegate.OnRepackingComplete(this);
        }

        public void Setup(IUI3DModelDelegate del, IUI3DBounder bounder)
        {
            _delegate = del;
            _bounder = bounder;
            CameraController.AddObject(this);
            // Scale returns to one before measuring because AdjustScaleToFit multiplies it;
            // without this, a reused pooled object would shrink or grow again on each setup.
            transform.localScale = Vector3.one;
            CachedLocalBounds = _bounder.LocalBounds;
            AdjustScaleToFit(_delegate.ImageWorldSize);
            gameObject.SetLayerRecursively("UI3D", null);
            // Notifies any component in the hierarchy that handles this message of the UI3D key;
            // no receiver is required.
            gameObject.BroadcastMessage("UpdateMeshBakerManagerKey", "UI3D", SendMessageOptions.DontRequireReceiver);
            CameraController.Refresh();
        }

        public void Cleanup()
        {
            bool removed = CameraController.RemoveObject(this);
            // The controller refreshes only if this model was actually registered.
            if (removed)
            {
                CameraController.Refresh();
            }
        }

        void RefreshPosition()
        {
            Vector2 alignment = GetAlignmentOffset();
            // Position is the slot's bottom-left corner in canvas units; this converts it to the
            // slot center relative to the canvas center. On a 64-wide canvas, a slot at x 10 with
            // width 4 gives 10-32+2 = -20.
            Vector3 offsetPosition = new Vector3(_position.x - Canvas.Width / 2.0f + this.Size.x / 2.0f,
                                                    _position.y - Canvas.Height / 2.0f + this.Size.y / 2.0f,
                                                    ViewManagerRegistry.MainViewManager.transform.position.z);
            offsetPosition.x += alignment.x;
            offsetPosition.y += alignment.y;
            transform.localPosition = offsetPosition;
            // These cached values feed UI3DImage.RefreshUV and its alignment offset.
            CachedBoundingPoints = CachedLocalBounds.GetWorld2DExtents(transform);
            CachedWorldCenter = transform.TransformPoint(CachedLocalBounds.center);
        }

        Vector3 GetCenterOffset()
        {
            Vector3 worldCenter = transform.TransformPoint(CachedLocalBounds.center);
            // Vector from the bounds' world center back to the transform position; adding it
            // shifts the object so that the bounds center, rather than the pivot, sits where the
            // pivot would have been.
            return -(worldCenter - transform.position);
        }

        Vector2 GetAlignmentOffset()
        {
            Vector3 offset = GetCenterOffset();
            Vector2[] worldExtents = CachedLocalBounds.GetWorld2DExtents(transform);
            // Because the offset is the negated center displacement, this point equals the bounds'
            // world center.
            Vector3 pivotPoint = transform.position - offset;

            Vector2 bottomExtent = worldExtents[0];
            Vector2 leftExtent = worldExtents[1];
            Vector2 topExtent = worldExtents[2];
            Vector2 rightExtent = worldExtents[3];

            if (_delegate.SpriteAlignment.IsTopAligned())
            {
                offset.y += topExtent.y - (pivotPoint.y - this.Size.y / 2.0f);
            }
            if (_delegate.SpriteAlignment.IsRightAligned())
            {
                offset.x += rightExtent.x - (pivotPoint.x - this.Size.x / 2.0f);
            }
            if (_delegate.SpriteAlignment.IsBottomAligned())
            {
                offset.y -= pivotPoint.y + this.Size.y / 2.0f - bottomExtent.y;
            }
            if (_delegate.SpriteAlignment.IsLeftAligned())
            {
                offset.x -= pivotPoint.x + this.Size.x / 2.0f - leftExtent.x;
            }

            return offset;
        }

        void AdjustScaleToFit(Vector2 imageSize)
        {
            Bounds bounds = CachedLocalBounds.Get2DAxisAlignedWorldBounds(transform);
            Vector2 size = bounds.size;
            if (size.x == 0 || size.y == 0)
            {
                return;
            }
            float xScaleNeeded = imageSize.x / size.x;
            float yScaleNeeded = imageSize.y / size.y;
            // The smaller ratio keeps the whole model inside the image: bounds of 8 by 2 in a 4 by
            // 2 image give ratios of 0.5 and 1, so the model is halved. Bounds with zero width or
            // height leave the scale unchanged.
            float smallestScaleNeeded = Mathf.Min(yScaleNeeded, xScaleNeeded);
            transform.localScale *= smallestScaleNeeded;
        }
    }
}
