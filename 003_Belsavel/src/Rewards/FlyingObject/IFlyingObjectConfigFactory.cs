/*
 * Builds a config for a reward from a RectTransform, from a world position with Bounds, or from a
 * world position with an optional size.
 */
using UnityEngine;

namespace Belsavel.Rewards.FlyingObject
{
    public interface IFlyingObjectConfigFactory
    {
        IFlyingObjectConfig MakeConfig(IReward reward, RectTransform source);
        IFlyingObjectConfig MakeConfig(IReward reward, Vector3 worldPosition, Bounds bounds);
        IFlyingObjectConfig MakeConfig(IReward reward, Vector3 worldPosition, Vector2? size = null);
    }
}
