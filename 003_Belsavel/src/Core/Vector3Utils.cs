using UnityEngine;

namespace Belsavel.Core
{
    public static class Vector3Utils
    {
        // Component-wise value / scale; a zero component of scale gives zero.
        public static Vector3 InverseScale(Vector3 value, Vector3 scale)
        {
            return new Vector3(Divide(value.x, scale.x), Divide(value.y, scale.y), Divide(value.z, scale.z));
        }

        private static float Divide(float value, float divisor)
        {
            return divisor == 0f ? 0f : value / divisor;
        }
    }
}
