/*
 * Handle to a pending prefab load that can be cancelled or polled for whether it is still loading.
 */
using Belsavel.Core.DependencyInjection;

namespace Belsavel.Core
{
    using Belsavel.Core.DependencyInjection;
    using UnityEngine;

    public interface IPrefabLoadRequest
    {
        void Cancel();

        bool IsLoading();
    }
}
