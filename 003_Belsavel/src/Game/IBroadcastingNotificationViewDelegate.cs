/*
 * Supplies the broadcasting notification view with its message and a float dismiss delay.
 */
using deVoid.Utils;
using Belsavel.Core.Prefabs;
using Belsavel.Game;
using Belsavel.Game.Controls;
using Belsavel.Game.Prefabs;
using UnityEngine.UI;

namespace Belsavel.Game
{
    public interface IBroadcastingNotificationViewDelegate
    {
        float DismissDelay { get; }
        string Message { get; }
    }
}
