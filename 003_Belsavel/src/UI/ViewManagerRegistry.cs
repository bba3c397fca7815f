/*
 * Gives static access to view managers in the shared Registry<ViewManager>, and lazily caches the
 * one registered under MainViewManagerName as the main manager.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.UI {
  public class ViewManagerRegistry {
    ///
    /// The default ViewManager... This will be a manager for the root canvas.
    ///
    public static string MainViewManagerName = "MainCanvas";
    private static ViewManager _mainViewManager;
    public static ViewManager MainViewManager {
      get {
        // ViewManager is a Unity object, so a cached manager that has been destroyed compares
        // equal to null here and the lookup runs again.
        if (_mainViewManager == null) {
          _mainViewManager = NamedViewManager(MainViewManagerName);
          // A failed lookup is not cached, so each access retries and warns until a manager with
          // that name is registered.
          if (_mainViewManager == null) {
            Debug.LogWarning("Main View manager doesn't exist yet!");
          }
        }
        return _mainViewManager;
      }
    }

    public static void Register(ViewManager unregisteredViewManager) {
      Registry<ViewManager>.Instance.Register(unregisteredViewManager);
    }

    public static void Unregister(ViewManager registeredViewManager) {
      Registry<ViewManager>.Instance.Unregister(registeredViewManager);
    }

    public static ViewManager NamedViewManager(string viewManagerName) {
      return Registry<ViewManager>.Instance.NamedObject(viewManagerName);
    }
  }
}
