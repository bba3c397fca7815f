using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Belsavel.Core
{
    /// <summary>
    /// Debug logging helpers. LogMethod names the calling method (used by the null-object classes
    /// to show which call reached them).
    /// </summary>
    public static class S8Debug
    {
        public class TimeTraceInfo
        {
            public string traceMessage;
        }

        /// <summary>
        /// Time traces listed by the debug time tracer view.
        /// </summary>
        public static readonly List<TimeTraceInfo> timeTraces = new List<TimeTraceInfo>();

        public static void LogMethod([CallerMemberName] string method = "", [CallerFilePath] string file = "")
        {
            UnityEngine.Debug.Log(Path.GetFileNameWithoutExtension(file) + "." + method);
        }

        public static void LogWarning(string message)
        {
            UnityEngine.Debug.LogWarning(message);
        }
    }
}
