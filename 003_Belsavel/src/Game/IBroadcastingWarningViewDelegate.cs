/*
 * Receives the confirm and decline presses from the broadcasting warning view.
 */
using Belsavel.Core.Prefabs;
using Belsavel.Game.Prefabs;
using TMPro;
using UnityEngine.UI;

namespace Belsavel.Game
{
    public interface IBroadcastingWarningViewDelegate
    {
        void OnConfirmButtonPressed();
        void OnDeclineButtonPressed();
    }
}
