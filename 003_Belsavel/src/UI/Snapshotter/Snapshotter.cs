namespace Belsavel
{
    /// <summary>
    /// Entry point for code outside Belsavel.UI, which reaches the snapshotter as
    /// Snapshotter.MainCanvasSnapshotter or Snapshotter.Enable/DisableSnapshotter.
    /// </summary>
    public static class Snapshotter
    {
        public static class MainCanvasSnapshotter
        {
            public static void PauseAndDisplay()
            {
                UI.Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();
            }

            public static void ResumeAndHide()
            {
                UI.Snapshotter.MainCanvasSnapshotter.ResumeAndHide();
            }
        }

        /// <summary>
        /// While disabled, snapshots are neither taken nor kept.
        /// </summary>
        public static void DisableSnapshotter()
        {
            UI.Snapshotter.MainCanvasSnapshotter.Enabled = false;
        }

        public static void EnableSnapshotter()
        {
            UI.Snapshotter.MainCanvasSnapshotter.Enabled = true;
        }
    }
}
