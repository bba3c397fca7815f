/*
 * Turns off a chosen game mode when the player taps anywhere except this object. Each frame,
 * IsTappingOutsideObject records where the touch went down. It marks the gesture as a drag once a
 * moving touch passes the threshold. On touch-up, it raycasts the UI event system at the release
 * point. A tap counts as outside only if no hit is this object or has an ignored tag. Holding the
 * debug key also counts.
 */
using Belsavel.GameModes;
using Belsavel.Core;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.InputHandling;
using TypeReferences;

namespace Belsavel.CellBoard {
    [RequireComponent(typeof(TappableObject))]
    public class TapOutsideObjectToExitGameMode: MonoBehaviour {
        [ClassExtends(typeof(GameMode))]
        public ClassTypeReference gameMode;
        private bool _dragged = false;
        public KeyCode debugKeyPress = KeyCode.Space;

        private Vector3 _touchDownPosition = Vector3.zero;
        [SerializeField]
        private float _dragThreshold = 50;
        public string[] ignoreTags = new string[] {};

        void Update() {
            if (IsTappingOutsideObject()) {
                Singleton<GameModeManager>.Instance.DisableGameMode(gameMode.Type);
            }
        }

        bool IsTappingOutsideObject() {
            // A held debug key counts every frame, so the mode is disabled for as long as the key
            // is pressed.
            if (Input.GetKey(debugKeyPress)) { return true; }
            if (TouchInput.IsTouchDown) {
                _touchDownPosition = (Vector3)TouchInput.TouchPosition;
                _dragged = false;
                return false;
            }
            // With the default threshold of 50, moving 60 units away from the touch-down point
            // marks a drag, and the release is then ignored.
            if (!_dragged && TouchInput.Phase == TouchPhase.Moved
                && Vector3.Distance(_touchDownPosition, (Vector3)TouchInput.TouchPosition) > _dragThreshold)
            {
                _dragged = true;
            }
            if (!TouchInput.IsTouchUp) {
                return false;
            }
            if (_dragged) {
                // Reset so the next gesture starts as not dragged.
                _dragged = false;
                return false;
            }

            List<RaycastResult>  results = new List<RaycastResult> ();
            PointerEventData e = new PointerEventData (EventSystem.current);
            e.position = TouchInput.TouchPosition;
            EventSystem.current.RaycastAll(e, results);
            foreach (var hit in results) {
                foreach (var ignoreTag in ignoreTags) {
                    if (hit.gameObject.CompareTag(ignoreTag)) {
                        return false;
                    }
                }
                if (hit.gameObject == this.gameObject) {
                    return false;
                }
            }
            return true;
        }
    }
}
