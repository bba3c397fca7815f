/*
 * Read-only 2D position plus a nullable size that callers must check before use.
 */
using UnityEngine;

namespace Belsavel.Rewards.FlyingObject
{
    public interface IFlyingObjectTarget
    {
        Vector2 Position { get; }
        Vector2? Size { get; }
    }
}
