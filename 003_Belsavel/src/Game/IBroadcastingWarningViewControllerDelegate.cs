/*
 * Told when the broadcasting warning dialog closes, with whether the user accepted.
 */
using Belsavel.Core.API;
using Belsavel.Core.Prefabs;
using Belsavel.Game.AssetConfig;
using Belsavel.Game.Prefabs;
using Belsavel.StandardLibrary;

namespace Belsavel.Game
{
    public interface IBroadcastingWarningViewControllerDelegate
    {
        void OnBroadcastingWarningDialogClosed(bool accepted);
    }
}
