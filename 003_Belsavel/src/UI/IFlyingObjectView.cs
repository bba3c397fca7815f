/*
 * A view configured with FlyingObjectViewConfig that exposes its GameObject and a Hide call.
 */
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
    public interface IFlyingObjectView : IConfigurable<FlyingObjectViewConfig>
    {
        GameObject gameObject { get; }

        void Hide();
    }
}
