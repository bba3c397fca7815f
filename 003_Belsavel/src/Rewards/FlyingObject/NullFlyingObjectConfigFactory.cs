/*
 * A config factory that ignores its inputs. Each of its three overloads returns the shared
 * `NullFlyingObjectConfig`, so every config it produces fails `IsValid`.
 * `FlyingObjectConfigFactoryManager` uses it as the default until a real factory is set.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Rewards.FlyingObject
{
    public class NullFlyingObjectConfigFactory : IFlyingObjectConfigFactory
    {
        #region IFlyingObjectConfigFactory implementation
        public IFlyingObjectConfig MakeConfig(IReward reward, RectTransform source)
        {
            return NullFlyingObjectConfig.Instance;
        }

        public IFlyingObjectConfig MakeConfig(IReward reward, Vector3 worldPosition, Bounds bounds)
        {
            return NullFlyingObjectConfig.Instance;
        }

        public IFlyingObjectConfig MakeConfig(IReward reward, Vector3 worldPosition, Vector2? size)
        {
            return NullFlyingObjectConfig.Instance;
        }
        #endregion
    }
}
