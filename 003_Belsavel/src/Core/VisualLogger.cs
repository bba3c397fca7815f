/*
 * Collects Unity log messages as colored rich-text lines in a bounded queue and writes the
 * combined text to every registered Text label. Initialize only subscribes to SharedInit's
 * finished event. The real setup runs once when that event fires. The component then removes
 * itself unless this is a debug build or the user is a testing user; otherwise it listens to
 * Application.logMessageReceived. Each new message, clear, or change to ShowStackTrace rebuilds
 * the full string and writes it to all labels.
 */
using UnityEngine;
using Belsavel.Core.Initialization;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Text;

namespace Belsavel.Core
{
    public class VisualLogLine
    {
        public string richTextCondition;
        public string stackTrace;

        public VisualLogLine(string condition, string stackTrace, LogType type)
        {
            // The condition is wrapped in its color tag once, when the line is made, so rebuilding
            // the text only joins stored strings.
            richTextCondition = string.Format("<color='{0}'>{1}</color>", GetColorForLogType(type), condition);
            this.stackTrace = string.Format("<size=15>{0}</size>", stackTrace);
        }

        string GetColorForLogType(LogType type)
        {
            switch (type)
            {
                case LogType.Warning:
                    return "yellow";
                case LogType.Error:
                    return "red";
                case LogType.Log:
                    return "white";
                // Log types not listed above, such as Exception and Assert, are also shown in
                // white.
                default:
                    return "white";
            }
        }
    }

    public class VisualLogger : Singleton<VisualLogger>
    {
        bool _showStackTrace;

        [Tooltip("Keep a max of N logs in the label")]
        public int lineLimit = 100;

        Queue<VisualLogLine> _bufferedLines = new Queue<VisualLogLine>();
        HashSet<Text> _outputLabels = new HashSet<Text>();

        public bool ShowStackTrace
        {
            get
            {
                return _showStackTrace;
            }
            set
            {
                // An unchanged value returns early, so the labels are not rebuilt for nothing.
                if(_showStackTrace == value)return;
                _showStackTrace = value;
                UpdateLabels();
            }
        }

        public void Initialize()
        {
            SharedInit.OnSharedInitFinished += HandleOnSharedInitFinished;
        }

        void HandleOnSharedInitFinished()
        {
            // The handler removes itself first, so Setup runs only once even if the event fires
            // again.
            SharedInit.OnSharedInitFinished -= HandleOnSharedInitFinished;
            Setup();
        }

        protected override void OnDestroy()
        {
            // Removing the log handler is harmless even if Setup never added it, because removing
            // a delegate that is not subscribed does nothing.
            Application.logMessageReceived -= HandlelogMessageReceived;
            base.OnDestroy();
        }

        void Setup()
        {
            if(!Debug.isDebugBuild && !UserInfo.Instance.IsTestingUser)
            {
                // Destroys only this component, not its GameObject, and returns before the log
                // handler is attached.
                Object.Destroy(this);
                return;
            }
            Application.logMessageReceived += HandlelogMessageReceived;
        }

        void HandlelogMessageReceived(string condition, string stackTrace, LogType type)
        {
            // Drops the oldest lines first. With lineLimit 100 and 100 lines stored, one is
            // removed before the new one is added, so the queue stays at 100.
            while (_bufferedLines.Count >= lineLimit)
            {
                _bufferedLines.Dequeue();
            }

            _bufferedLines.Enqueue(new VisualLogLine(condition, stackTrace, type));
            // Every message rebuilds the whole string, so the work grows with the number of stored
            // lines and the number of labels.
            UpdateLabels();
        }

        public void RegisterLabel(Text label)
        {
            if(label == null)return;
            _outputLabels.Add(label);
            // A new label gets the current text at once, so it does not wait for the next message.
            label.text = MakeConsoleLogString();
        }

        public void UnregisterLabel(Text label)
        {
            if(label == null)return;
            _outputLabels.Remove(label);
        }

        public void ClearLogs()
        {
            _bufferedLines.Clear();
            UpdateLabels();
        }

        void UpdateLabels()
        {
            var logString = MakeConsoleLogString();
            var enumerator = _outputLabels.GetEnumerator();
            while(enumerator.MoveNext())
            {
                var label = enumerator.Current;
                // A Unity Text that has been destroyed compares equal to null, so such labels are
                // skipped but stay in the set.
                if(label == null)continue;
                label.text = logString;
            }
        }

        string MakeConsoleLogString()
        {
            var sb = new StringBuilder();
            foreach (var line in _bufferedLines)
            {
                sb.Append(line.richTextCondition);
                sb.Append("\n");
                // When stack traces are on, each condition is followed by its stack trace at size
                // 15.
                if(ShowStackTrace)
                {
                    sb.Append(line.stackTrace);
                    sb.Append("\n");
                }
            }
            return sb.ToString();
        }
    }
}
