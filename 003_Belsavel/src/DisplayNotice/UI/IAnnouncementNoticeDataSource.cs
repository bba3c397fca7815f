namespace Belsavel.DisplayNotice.UI
{
    public interface IAnnouncementNoticeDataSource
    {
        /// <summary>
        /// The notice body text.
        /// </summary>
        string Text { get; }

        /// <summary>
        /// URL for the background image On Load Notices
        /// </summary>
        string BackgroundImageUrl { get; }
    }
}
