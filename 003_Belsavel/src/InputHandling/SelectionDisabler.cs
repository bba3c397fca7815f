/*
 * Creating one turns off the SelectionManager and sets the tap event prefix to the mode's
 * SelectionMode. Dispose turns selection back on and clears the prefix, so a using block bounds
 * the change.
 */
using System;

namespace Belsavel.InputHandling {
  public class SelectionDisabler : IDisposable {
    ISelectionMode _mode;

    public SelectionDisabler(ISelectionMode mode) {
      _mode = mode;
      SetSelectionActive(false);
    }

    void SetSelectionActive(bool active) {
      Singleton<SelectionManager>.Instance.enabled = active;
      // Customize the tap event based upon what mode is currently active.
      TappableObject.tapEventPrefix = string.Empty;
      if (!active)
        TappableObject.tapEventPrefix = _mode.SelectionMode;
    }

    #region IDisposable implementation

    public void Dispose() {
      SetSelectionActive(true);
    }

    #endregion
  }
}
