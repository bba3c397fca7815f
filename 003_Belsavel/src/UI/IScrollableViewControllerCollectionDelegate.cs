/*
 * Extends the collection delegate with lookups, by index, of the view controller type and the
 * layout config.
 */
using System;

namespace Belsavel.UI
{
    public interface IScrollableViewControllerCollectionDelegate<T> : IViewControllerCollectionDelegate<T>
    {
        Type GetViewControllerType(int index);
        LayoutElementConfig GetViewLayoutConfig(int index);
    }
}
