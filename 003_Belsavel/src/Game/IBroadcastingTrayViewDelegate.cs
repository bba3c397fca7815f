/*
 * Backs the broadcasting tray view: it reports microphone enabled, camera visible, broadcasting
 * and paused states, and receives presses of the start, stop, pause, microphone and camera
 * buttons.
 */
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.Prefabs;
using Belsavel.Game;
using Belsavel.Game.Controls;
using Belsavel.Game.Prefabs;
using Belsavel.StandardLibrary;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game
{
    public interface IBroadcastingTrayViewDelegate
    {
        bool IsMicrophoneEnabled { get; }
        bool IsCameraVisible { get; }

        bool IsBroadcasting { get; }
        bool IsPaused { get; }

        void OnStartButtonPressed();
        void OnStopButtonPressed();
        void OnPauseButtonPressed();
        void OnMicrophoneButtonPressed();
        void OnCameraButtonPressed();
    }
}
