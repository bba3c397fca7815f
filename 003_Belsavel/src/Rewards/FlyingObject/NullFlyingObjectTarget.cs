/*
 * A shared placeholder target with zero position and no size.
 * `IFlyingObjectTargetExtensions.IsValid` recognises it by its exact type and reports it as
 * invalid.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Rewards.FlyingObject
{
    public class NullFlyingObjectTarget : IFlyingObjectTarget
    {
        static NullFlyingObjectTarget _instance;

        public static NullFlyingObjectTarget Instance
        {
            get
            {
                if(_instance == null)
                {
                    _instance = new NullFlyingObjectTarget();
                }
                return _instance;
            }
        }

        #region IFlyingObjectTarget implementation
        public Vector2 Position {
            get
            {
                // `Vector3.zero` converts implicitly to `Vector2`, so this yields (0, 0).
                return Vector3.zero;
            }
        }

        public Vector2? Size {
            get
            {
                return null;
            }
        }
        #endregion
    }
}
