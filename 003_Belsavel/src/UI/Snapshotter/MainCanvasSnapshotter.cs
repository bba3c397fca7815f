using UnityEngine;

namespace Belsavel.UI.Snapshotter
{
    /// <summary>
    /// Freezes the main canvas behind a full-screen dialog: while a snapshot is displayed the views
    /// under it are paused (the canvas stops being redrawn). Calls nest; each PauseAndDisplay is
    /// matched by one ResumeAndHide, usually from the dialog's SnapshotRemovalBehavior.
    /// </summary>
    public static class MainCanvasSnapshotter
    {
        private static int _displayCount;
        private static bool _enabled = true;

        public static bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                if (!value)
                {
                    _displayCount = 0;
                }
            }
        }

        public static void PauseAndDisplay()
        {
            if (!_enabled)
            {
                return;
            }
            _displayCount++;
        }

        public static void ResumeAndHide()
        {
            if (_displayCount > 0)
            {
                _displayCount--;
            }
        }
    }
}
