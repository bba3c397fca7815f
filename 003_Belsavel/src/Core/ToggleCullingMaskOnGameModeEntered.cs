/*
 * Subscribes in Awake to the static GameMode will-enter and will-leave events. When the mode type
 * is one listed in gameModes, it calls LayerCullingToggle with cullingMask on the Camera on the
 * same GameObject. Both handlers make the same call, so entering and leaving a listed mode each
 * apply that toggle once.
 */
using System;
using Belsavel.CameraTools;
using Belsavel.GameModes;
using UnityEngine;

namespace Belsavel.Core
{
    /// <summary>
    /// Toggles the culling mask of a camera based on a condition represented as the indicated game modes.
    /// Generally to be used in camera view managers or were else were actual cameras are.
    /// </summary>
    [RequireComponent(typeof (Camera))]
    public class ToggleCullingMaskOnGameModeEntered : MonoBehaviour
    {
        public LayerMask cullingMask;

        [TypeReferences.ClassExtends(typeof(GameMode))]
        [SerializeField]
        public TypeReferences.ClassTypeReference[] gameModes;

        private Camera _camera;

        private void Awake()
        {
            GameMode.WillEnterGameModeEvent += HandleWillEnterGameMode;
            GameMode.WillLeaveGameModeEvent += HandleWillLeaveGameMode;
            _camera = GetComponent<Camera>();
        }

        private void OnDestroy()
        {
            // The static events keep a reference to this instance, so unsubscribing here stops the
            // handlers from running on a destroyed component.
            GameMode.WillEnterGameModeEvent -= HandleWillEnterGameMode;
            GameMode.WillLeaveGameModeEvent -= HandleWillLeaveGameMode;
        }

        private void HandleWillEnterGameMode(Type gameModeType)
        {
            // Unity's null check is also true for a destroyed Camera, so the toggle is skipped
            // when the camera is gone.
            if (_camera == null)
            {
                return;
            }

            if (!IsGameModeConsidered(gameModeType))
            {
                return;
            }

            _camera.LayerCullingToggle(cullingMask);
        }

        private void HandleWillLeaveGameMode(Type gameModeType)
        {
            if (_camera == null)
            {
                return;
            }

            if (!IsGameModeConsidered(gameModeType))
            {
                return;
            }

            _camera.LayerCullingToggle(cullingMask);
        }

        private bool IsGameModeConsidered(Type gameModeType)
        {
            // This matches by exact Type equality, so a subclass of a listed mode does not count.
            // An empty array matches nothing.
            for (int i = 0; i < gameModes.Length; i++)
            {
                if (gameModes[i].Type == gameModeType)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
