namespace Belsavel.Core
{
    /// <summary>
    /// Interface for a local notification. Local Notification is the object to be consumed by the local notification plugin
    /// </summary>
    public interface ILocalNotification
    {
        /// <summary>
        /// Gets the notification message.
        /// </summary>
        /// <value>The notification message.</value>
        string NotificationMessage { get; }

        /// <summary>
        /// Gets the time (seconds) remaining when the local notification should be triggered.
        /// </summary>
        /// <value>The time (seconds) remaining for the local notification to be triggered.</value>
        int TimeRemaining { get; }

        /// <summary>
        /// Gets the header of the local notification.
        /// </summary>
        /// <value>The header.</value>
        string Header { get; }

        /// <summary>
        /// Gets the type of the local notification.
        /// </summary>
        /// <value>The type.</value>
        int Type { get; }

        /// <summary>
        /// Gets the category of the local notification.
        /// </summary>
        /// <value>The category.</value>
        int Category { get; }

        /// <summary>
        /// Gets the summary text.
        /// </summary>
        /// <value>The summary text.</value>
        string SummaryText { get; }
    }
}
