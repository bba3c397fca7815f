/*
 * Callback interface told when the broadcasting notification is dismissed.
 */
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Game.AssetConfig;
using Belsavel.Game.Prefabs;
using Belsavel.StandardLibrary;
using UnityEngine;

namespace Belsavel.Game
{
    public interface IBroadcastingNotificationViewControllerDelegate
    {
        void OnNotificationDismissed();
    }
}
