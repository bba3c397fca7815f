/*
 * Implements ILimitedTimeEventTask with index and type -1 and false checks, each member calling
 * S8Debug.LogMethod; the lazily created Instance is what both event classes return from
 * GetTaskAtIndex.
 */
using Belsavel.Core;

namespace Belsavel.LimitedTimeEvents {
  public class NullLimitedTimeEventTask : ILimitedTimeEventTask {
    private static NullLimitedTimeEventTask _instance;

    public NullLimitedTimeEventTask() {
    }

    public static NullLimitedTimeEventTask Instance {
      get {
        if (_instance == null) {
          _instance = new NullLimitedTimeEventTask();
        }
        return _instance;
      }
    }

    public int TaskIndex {
      get {
        S8Debug.LogMethod();
        return -1;
      }
    }

    public int TaskType {
      get {
        S8Debug.LogMethod();
        return -1;
      }
    }

    public bool HasRelevantDataDownloaded() {
      S8Debug.LogMethod();
      return false;
    }

    public bool CanCompleteTask() {
      S8Debug.LogMethod();
      return false;
    }
  }
}
