/*
 * Exposes a read-only Bounds value in local space.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public interface IUI3DBounder
    {
        Bounds LocalBounds { get; }
    }
}
