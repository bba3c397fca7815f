/*
 * Copies one promotion ad message into read-only properties that only LoadFromMessage sets,
 * turning null strings into empty ones so display code can read them without null checks. An
 * instance is either loaded through the constructor or made empty and loaded later by calling
 * LoadFromMessage.
 */
namespace Belsavel.Ads
{
    /// <summary>
    /// A full-screen cross-promotion ad read from its message: the promoted app, the images and the
    /// tappable areas.
    /// </summary>
    public class PromotionAdDialog
    {
        public string Type { get; private set; }
        public string AppleAppId { get; private set; }
        public string AndroidAppId { get; private set; }
        public string AppHandler { get; private set; }
        public string InstallUrl { get; private set; }
        public string EngagementUrl { get; private set; }
        public string BackgroundImageUrl { get; private set; }
        public string CloseButtonImageUrl { get; private set; }
        public string IconName { get; private set; }
        public bool IsScreenTappable { get; private set; }
        public float Width { get; private set; }
        public float Height { get; private set; }
        public int CloseDelay { get; private set; }
        public PromotionAdDialogItemMessage Message { get; private set; }

        public PromotionAdDialog()
        {
        }

        public PromotionAdDialog(PromotionAdDialogItemMessage message)
        {
            LoadFromMessage(message);
        }

        public void LoadFromMessage(PromotionAdDialogItemMessage message)
        {
            Message = message;
            // A null message is stored as Message but leaves every other property as it was: the
            // defaults on a fresh instance, or the values from an earlier load.
            if (message == null)
            {
                return;
            }
            Type = message.type ?? string.Empty;
            AppleAppId = message.appleAppId ?? string.Empty;
            AndroidAppId = message.androidAppId ?? string.Empty;
            AppHandler = message.appHandler ?? string.Empty;
            InstallUrl = message.installUrl ?? string.Empty;
            EngagementUrl = message.engagementUrl ?? string.Empty;
            BackgroundImageUrl = message.backgroundImageUrl ?? string.Empty;
            CloseButtonImageUrl = message.closeButtonImageUrl ?? string.Empty;
            IconName = message.iconName ?? string.Empty;
            // The flag and numbers get no fallback: whatever the message holds, zero included, is
            // copied as it is.
            IsScreenTappable = message.isScreenTappable;
            Width = message.width;
            Height = message.height;
            CloseDelay = message.closeDelay;
        }
    }
}
