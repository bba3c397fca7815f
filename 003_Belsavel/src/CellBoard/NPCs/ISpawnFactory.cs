/*
 * Spawns ISpawnable entities at a world position for a given handler, and despawns them.
 */
using UnityEngine;

namespace Belsavel.CellBoard.NPCs
{
    public interface ISpawnFactory<T> where T : ISpawnable
    {
        void Spawn(Vector3 position, ISpawnHandler<T> handler);
        void Despawn(T entity);
    }
}
