/*
 * Wraps a news-icon message as an image URL plus a PromotionAdDialog built from the icon's nested
 * dialog ad. The parameterless constructor leaves both properties null until LoadFromMessage runs.
 */
using System;

namespace Belsavel.Ads
{
    [Serializable]
    public class PromotionAdIcon
    {
        public string ImageUrl { get; private set; }
        public PromotionAdDialog Dialog { get; private set; }

        public PromotionAdIcon() {}
        public PromotionAdIcon(PromotionAdIconItemMessage message)
        {
            LoadFromMessage(message);
        }

        /// <summary>
        /// Each call replaces both properties with values from the given message.
        /// </summary>
        public void LoadFromMessage(PromotionAdIconItemMessage message)
        {
            ImageUrl = message.imageUrl;
            Dialog = new PromotionAdDialog(message.dialogAd);
        }
    }
}
