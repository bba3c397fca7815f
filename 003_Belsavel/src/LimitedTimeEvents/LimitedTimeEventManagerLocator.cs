/*
 * Holds one process-wide ILimitedTimeEventManager: GetManager lazily creates a
 * NullLimitedTimeEventManager when none is set, and SetManager disposes whichever manager is
 * current before storing the new one.
 */
namespace Belsavel.LimitedTimeEvents {
  public class LimitedTimeEventManagerLocator {
    static ILimitedTimeEventManager _manager = null;

    public LimitedTimeEventManagerLocator() {
    }

    public static ILimitedTimeEventManager GetManager() {
      if (_manager == null) {
        _manager = new NullLimitedTimeEventManager();
      }
      return _manager;
    }

    public static void SetManager(ILimitedTimeEventManager manager) {
      if (_manager != null) {
        _manager.Dispose();
      }
      _manager = manager;
    }
  }
}
