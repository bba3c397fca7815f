/*
 * Turns a screen image effect and a second camera on while cell focus mode is active and off when
 * it ends. Awake turns the effect off and subscribes both handlers to CellFocusMode's static
 * events, and OnDestroy removes them. Entering passes the focus layer to this camera's hide call
 * and to focusCamera's show call. Leaving reverses the hide and the two enables.
 */
using UnityEngine;
using Belsavel.CellBoard;
using Belsavel.Core;
using UnityStandardAssets.ImageEffects;

namespace Belsavel.CameraTools
{
    [RequireComponent(typeof(Camera))]
    public class CameraOnFocusModeEffect : MonoBehaviour
    {
        public ImageEffectBase imageEffect;
        public Camera focusCamera;

        void Awake()
        {
            if (imageEffect == null)
            {
                // With no effect assigned the component removes itself, and the return keeps it
                // from subscribing.
                Object.Destroy(this);
                return;
            }

            imageEffect.enabled = false;

            // The events are static and keep this instance alive, so OnDestroy must remove both
            // handlers.
            CellFocusMode.OnCellFocusModeLeft += HandleFocusModeExit;
            CellFocusMode.OnCellFocusModeEntered += HandleFocusModeEnter;
        }

        void OnDestroy()
        {
            CellFocusMode.OnCellFocusModeEntered -= HandleFocusModeEnter;
            CellFocusMode.OnCellFocusModeLeft -= HandleFocusModeExit;
        }

        private void HandleFocusModeEnter(Cell cell)
        {
            imageEffect.enabled = true;

            GetComponent<Camera>().LayerCullingHide(CellFocusMode.focusLayer);

            focusCamera.enabled = true;
            focusCamera.Resume();
            focusCamera.LayerCullingShow(CellFocusMode.focusLayer);
        }

        private void HandleFocusModeExit(Cell cell)
        {
            imageEffect.enabled = false;
            
            GetComponent<Camera>().LayerCullingShow(CellFocusMode.focusLayer);

            focusCamera.enabled = false;
        }
    }
}
