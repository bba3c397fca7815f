/*
 * An immutable pair of screen position and optional size for a flying object's destination. A null
 * `Size` means none was given. Both values are fixed by the constructor and exposed read-only.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Rewards.FlyingObject
{
    public class FlyingObjectTarget : IFlyingObjectTarget
    {
        Vector2 _targetPosition;
        Vector2? _targetSize;

        public FlyingObjectTarget(Vector2 targetPosition, Vector2? targetSize)
        {
            _targetSize = targetSize;
            _targetPosition = targetPosition;
        }

        #region IFlyingObjectTarget implementation
        public Vector2 Position {
            get
            {
                return _targetPosition;
            }
        }

        public Vector2? Size {
            get
            {
                return _targetSize;
            }
        }
        #endregion
    }
}
