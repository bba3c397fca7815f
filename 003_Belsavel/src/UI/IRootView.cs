/*
 * Exposes a view's parent view manager, show-hide helper and GameObject, all read-only.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public interface IRootView
    {
        ViewManager ParentViewManager { get; }
        ViewShowHideHelper ShowHideHelper { get; }
        GameObject GameObject { get; }
    }
}
