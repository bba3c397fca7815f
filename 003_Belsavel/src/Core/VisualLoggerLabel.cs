/*
 * Turns a Text into a live view of VisualLogger: it registers on Awake and links a toggle to
 * ShowStackTrace. Its public methods let buttons clear, pause or resume the view. Pausing
 * unregisters the label so it keeps its last text, and resuming registers it again, which
 * refreshes it at once. In non-debug builds the component destroys itself in Awake before it
 * registers.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;

namespace Belsavel.Core
{
    [RequireComponent(typeof(Text))]
    public class VisualLoggerLabel : MonoBehaviour
    {
        [SerializeField][Header("Outlets")] Toggle _showStackTraceToggle;
        
        Text _label;

        void Awake()
        {
            if(!Debug.isDebugBuild)
            {
                UnityEngine.Object.Destroy(this);
                return;
            }

            _label = GetComponent<Text>();
            VisualLogger.Instance.RegisterLabel(_label);
        }

        void OnEnable()
        {
            // The toggle is synced before the listener is attached, so the initial sync does not
            // write ShowStackTrace back.
            _showStackTraceToggle.isOn = VisualLogger.Instance.ShowStackTrace;

            _showStackTraceToggle.onValueChanged.AddListener(HandleValueChanged);
        }

        void OnDisable()
        {
            _showStackTraceToggle.onValueChanged.RemoveListener(HandleValueChanged);
        }

        void HandleValueChanged(bool val)
        {
            // Setting the shared ShowStackTrace flag rebuilds every registered label, not just
            // this one.
            VisualLogger.Instance.ShowStackTrace = val;
        }

        public void ClearLogs()
        {
            // Clears the shared buffer, so every registered label is emptied.
            VisualLogger.Instance.ClearLogs();
        }

        public void PauseLogging()
        {
            VisualLogger.Instance.UnregisterLabel(_label);
        }

        public void ResumeLogging()
        {
            VisualLogger.Instance.RegisterLabel(_label);
        }
    }
}
