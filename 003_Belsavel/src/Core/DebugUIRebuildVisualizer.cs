namespace Belsavel.Core
{
    // Debug switch from the in-game UI menu: whether UI rebuilds are to be shown.
    public static class DebugUIRebuildVisualizer
    {
        public static bool Enabled { get; set; }
    }
}
