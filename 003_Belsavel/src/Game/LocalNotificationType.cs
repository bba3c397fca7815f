namespace Belsavel.Game
{
    /// <summary>
    /// Listing of Local Notification types to be used by all client-side features.
    /// </summary>
    public enum LocalNotificationType
    {
        /// <summary>
        /// Explicit values are stored, so keep them fixed.
        /// </summary>
        None = 0,
        EnergyRefilled = 1,
        Lapsed = 2,
    }
}
