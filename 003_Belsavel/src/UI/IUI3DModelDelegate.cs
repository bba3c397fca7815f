/*
 * Supplies the image world size, the sprite alignment and an animate flag, and receives the
 * UI3DModel when repacking completes.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public interface IUI3DModelDelegate
    {
        Vector2 ImageWorldSize{ get; }
        SpriteAlignment SpriteAlignment { get; }
        bool ShouldAnimate { get; }

        void OnRepackingComplete(UI3DModel model);
    }
}
