/*
 * Turns one bundle pack content entry into the display values for its cell: the prefab, the
 * fallback icon, the quantity label and the name. Everything is filled in once, in the
 * constructor, from the item that the message's id loads.
 */
using Belsavel.Core;
using Belsavel.CurrencyShop;
using Belsavel.Items;

namespace Belsavel.BundlePacks
{
    public class BundlePackItem : IBundlePackItem
    {
        int _itemId;
        string _prefabName;
        string _imagePrefabName;
        string _fallbackSprite;
        string _quantityLabelText;
        string _nameLabelText;

        public BundlePackItem(BundlePackContentMessage message, bool isFeatured)
        {
            var item = ItemFactory.LoadById<IItem>(message.itemId);

            // Featured entries use the larger featured cell prefab.
            PrefabName = (isFeatured) ? "BundlePackFeaturedItemCell" : "BundlePackItemCell";
            FallbackSprite = item.Icon;
            // Items with a label replacement show their bonus amount as a formatted duration. All
            // other items show the message quantity through the "BUNDLEPACKS:X" string.
            QuantityLabelText = item.LabelReplacement != null ? AppStrings.Instance.StringForKey(item.LabelReplacement, TimeUtils.FormatLongTimeString(item.BonusAmount)) : AppStrings.Instance.StringForKey("BUNDLEPACKS:X", message.quantity);
            NameLabelText = item.Name;
            ItemId = item.ItemId;
        }

        public int ItemId
        {
            get { return _itemId; }
            protected set { _itemId = value; }
        }

        public string PrefabName
        {
            get { return _prefabName; }
            protected set { _prefabName = value; }
        }

        /// <summary>
        /// Matches PrefabName unless a subclass overrides it.
        /// </summary>
        public virtual string RewardPrefabName
        {
            get { return PrefabName; }
        }

        /// <summary>
        /// The constructor never sets this, so it stays null unless a subclass assigns it.
        /// </summary>
        public string ImagePrefabName
        {
            get { return _imagePrefabName; }
            protected set { _imagePrefabName = value; }
        }

        public string FallbackSprite
        {
            get { return _fallbackSprite; }
            protected set { _fallbackSprite = value; }
        }

        public string QuantityLabelText
        {
            get { return _quantityLabelText; }
            protected set { _quantityLabelText = value; }
        }

        public string NameLabelText
        {
            get { return _nameLabelText; }
            protected set { _nameLabelText = value; }
        }
    }
}
