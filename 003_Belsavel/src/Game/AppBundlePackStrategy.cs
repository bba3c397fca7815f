/*
 * Supplies the bundle pack list by wrapping each content message from the shared pack info in an
 * AppBundlePackItem. Each item gets its position, so index 0 uses the large layout, and is marked
 * featured when its item id is in the featured set.
 */
namespace Belsavel.Game
{
    using Belsavel.BundlePacks;
    using System.Collections.Generic;

    public class AppBundlePackStrategy : BundlePackStrategy
    {
        public AppBundlePackStrategy() : base() { }

        /// <summary>
        /// A new list and new item objects are built on every read.
        /// </summary>
        public override List<IBundlePackItem> Items
        {
            get
            {
                var packInfo = BundlePacksInfo.Instance.Content;
                var itemList = new List<IBundlePackItem>();

                for (int i = 0; i < packInfo.Count; i++) {
                    var item = packInfo[i];
                    bool isFeatured = BundlePacksInfo.Instance.FeaturedItemIds.Contains(item.itemId);
                    itemList.Add(new AppBundlePackItem(item, i, isFeatured));
                }

                return itemList;
            }
        }

    }
}
