using UnityEngine;

namespace Belsavel.Core
{
    /// <summary>
    /// A position, rotation and scale, apart from any Transform.
    /// </summary>
    public struct TransformData
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 scale;

        public TransformData(Vector3 position, Quaternion rotation) : this(position, rotation, Vector3.one)
        {
        }

        public TransformData(Vector3 position, Quaternion rotation, Vector3 scale)
        {
            this.position = position;
            this.rotation = rotation;
            this.scale = scale;
        }

        /// <summary>Null when there is no position; an absent rotation means no rotation.</summary>
        public static TransformData? MakeNullable(Vector3? position, Quaternion? rotation = null)
        {
            if (!position.HasValue)
            {
                return null;
            }
            return new TransformData(position.Value, rotation ?? Quaternion.identity);
        }
    }
}
