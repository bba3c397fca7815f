using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;

/// <summary>
/// Put on a dialog shown over a canvas snapshot: takes the snapshot away once, when the dialog
/// finishes hiding or is destroyed.
/// </summary>
public class SnapshotRemovalBehavior : MonoBehaviour, IViewEventSubscriber, IViewHideEndSubscriber
{
    private bool _removed;

    private void Awake()
    {
        gameObject.GetOrAddComponent<ViewShowHideHelper>().Subscribe(this);
    }

    public void OnViewHideEnd(GameObject view)
    {
        RemoveSnapshot();
    }

    private void OnDestroy()
    {
        var helper = GetComponent<ViewShowHideHelper>();
        if (helper != null)
        {
            helper.Unsubscribe(this);
        }
        RemoveSnapshot();
    }

    private void RemoveSnapshot()
    {
        if (_removed)
        {
            return;
        }
        _removed = true;
        MainCanvasSnapshotter.ResumeAndHide();
    }
}
