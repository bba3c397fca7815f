/*
 * Extension helpers that classify a dialog ad as landscape or portrait from its width and height,
 * and swap the size token in an image URL to the other orientation.
 */
using Belsavel.Core;

namespace Belsavel.Ads
{
    public static class PromotionAdDialogExtensions
    {
        public static bool IsLandscape(this PromotionAdDialogItemMessage message)
        {
            return message.width > message.height;
        }

        /// <summary>
        /// A square ad, with width equal to height, counts as portrait because it is not landscape.
        /// </summary>
        public static bool IsPortrait(this PromotionAdDialogItemMessage message)
        {
            return !IsLandscape(message);
        }

        /// <summary>
        /// Every "WxH" substring becomes "HxW". For width 1024 and height 768,
        /// ".../ad_1024x768.png" turns into ".../ad_768x1024.png". A URL without that token comes
        /// back unchanged.
        /// </summary>
        public static string FlipImageUrlOrientation(this PromotionAdDialogItemMessage message, string landscapeUrl)
        {
            return landscapeUrl.Replace(string.Format("{0}x{1}", message.width, message.height),
                string.Format("{0}x{1}", message.height, message.width));
        }
    }
}
