/*
 * A collection element that also stores a settable index and a parent container Transform.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public interface IScrollableViewControllerCollectionElement : IViewControllerCollectionElement
    {
        int Index { get; set; }
        Transform ParentContainer { get; set; }
    }
}
