/*
 * Entity managed by a spawn factory: visibility bounds, reset and despawn checks, despawning and
 * destruction.
 */
using UnityEngine;

namespace Belsavel.CellBoard.NPCs
{
    public interface ISpawnable
    {
        Bounds VisibilityBounds { get; }
        bool ShouldReset();
        bool CanDespawn();
        void Despawn();
        void Destroy();
    }
}
