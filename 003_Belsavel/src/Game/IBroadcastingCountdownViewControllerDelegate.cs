/*
 * Callback interface told when the broadcasting countdown completes.
 */
using FullSerializer;
using Belsavel.Core.API;
using Belsavel.Core.Prefabs;
using Belsavel.Game.AssetConfig;
using Belsavel.Game.Prefabs;
using Belsavel.StandardLibrary;
using Belsavel.Core;

namespace Belsavel.Game
{
    public interface IBroadcastingCountdownViewControllerDelegate
    {
        void OnCountdownComplete();
    }
}
