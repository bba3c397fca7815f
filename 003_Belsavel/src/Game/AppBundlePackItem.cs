/*
 * Builds one bundle pack entry from a content message. The first position gets the large prefab
 * and every other position gets the small one. The quantity label comes from the item's
 * replacement format with a formatted time when the item has one, and from a plain quantity string
 * otherwise.
 */
namespace Belsavel.Game
{
    using Belsavel.BundlePacks;
    using Belsavel.Items;
    using Belsavel.Core;

    public class AppBundlePackItem : BundlePackItem
    {
        public AppBundlePackItem(BundlePackContentMessage message, int index, bool isFeatured = false) : base(message, isFeatured)
        {
            PrefabName = (index == 0) ? "BundlePackItemLarge" : "BundlePackItemSmall";

            var item = ItemFactory.LoadById<IItem>(message.itemId);

            // Some items have a localized string representation format
            if (!string.IsNullOrEmpty(item.LabelReplacement)) {
                int time = item.BonusAmount;
                // Only bonus amounts up to 3600 are multiplied by the quantity. For example, 600
                // with quantity 3 gives 1800, while 7200 stays 7200 whatever the quantity is.
                if (time <= 3600) {
                    time *= message.quantity;
                }
                QuantityLabelText = AppStrings.Instance.StringForKey(item.LabelReplacement, TimeUtils.FormatLongTimeString(time));
            } else {
                QuantityLabelText = AppStrings.Instance.StringForKey("BUNDLEPACKS:X", message.quantity);
            }
        }
    }
}
