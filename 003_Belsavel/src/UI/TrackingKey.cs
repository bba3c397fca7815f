namespace Belsavel.UI
{
    /// <summary>
    /// Keys under which UI timings are reported to the performance tracker.
    /// </summary>
    public static class TrackingKey
    {
        public const string kDialogTrackingKey = "Dialog";
    }
}
