using UnityEngine;

namespace Belsavel.Core
{
    /// <summary>
    /// A curve placed in the scene: points along it are given for t in [0, 1] from Source to Target.
    /// </summary>
    public abstract class BaseCurve : MonoBehaviour
    {
        public abstract Vector3 Source { get; set; }

        public abstract Vector3 Target { get; set; }

        public abstract Vector3 GetPoint(float t);

        public abstract Vector3 GetFirstDerivative(float t);
    }
}
