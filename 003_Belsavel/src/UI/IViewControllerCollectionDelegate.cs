/*
 * Reports a pool count, and makes and configures view controllers by index.
 */
using System;

namespace Belsavel.UI
{
    public interface IViewControllerCollectionDelegate<T>
    {
        Int32 PoolCount { get; }
        T MakeViewController(Int32 index);
        void ConfigureViewController(T viewController, Int32 index);
    }
}
