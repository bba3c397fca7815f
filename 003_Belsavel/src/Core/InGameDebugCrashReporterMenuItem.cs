/*
 * A debug panel whose send button asks CrashReporterController to send a test message, plus the
 * menu entry that names its prefab.
 */
namespace Belsavel.Core
{
  public class DebugCrashReporter : UnityEngine.MonoBehaviour
  {
    public void HandleSendButtonPressed()
    {
      CrashReporterController.Instance.SendTestMessage();
    }
  }

  public class InGameDebugCrashReporterMenuItem : InGameDebugMenuItem
  {
    public sealed override string Name { get { return "Debug Crash Reporter"; } }
    protected sealed override string PrefabName { get { return "DebugCrashReporter"; } }
  }
}
