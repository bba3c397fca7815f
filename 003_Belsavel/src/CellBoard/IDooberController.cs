/*
 * Declares control of a set of IDoober objects: adding them, collecting one or the next, removing
 * all, rebinding their Unity container Transform and cleaning up.
 */
using Belsavel.Core;
using Belsavel.Core.DependencyInjection;
using UnityEngine;

namespace Belsavel.CellBoard
{
    public interface IDooberController
    {
        void Add(IDoober doober);
        void RemoveAll();
        void Collect(IDoober doober);
        void CollectNext();
        void RefreshContainer(Transform container);
        void Cleanup();
    }
}
