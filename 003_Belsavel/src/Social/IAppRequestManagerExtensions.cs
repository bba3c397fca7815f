/*
 * Extension methods that take a list of item ids, one id per request, count them by item with a
 * CountMap, and make one per-item call to the manager for each distinct id. For example, [5, 5, 7]
 * becomes OnGiftsSent(5, 2) and OnGiftsSent(7, 1). An empty list results in no calls.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Social
{
    public static class IAppRequestManagerExtensions
    {
        public static void OnAskForHelpSent(this IAppRequestManager manager, List<int> itemIds)
        {
            var numItemSent = new CountMap<int>();
            for (int i = 0; i < itemIds.Count; i++)
            {
                // Note: Each request corresponds to one item.
                numItemSent.Increment(itemIds[i], 1);
            }
            // Makes one manager call per distinct item id, passing that item's total count.
            foreach (var itemIdAndNumAskForHelpSent in numItemSent)
            {
                manager.OnAskForHelpSent(itemIdAndNumAskForHelpSent.Key, itemIdAndNumAskForHelpSent.Value);
            }
        }

        public static void OnAskForHelpAccepted(this IAppRequestManager manager, List<int> itemIds)
        {
            var numItemSent = new CountMap<int>();
            for (int i = 0; i < itemIds.Count; i++)
            {
                // Note: Each request corresponds to one item.
                numItemSent.Increment(itemIds[i], 1);
            }
            // Each distinct item id is reported once with its total, which the manager adds to the
            // ask-for-help accept model.
            foreach (var itemIdAndNumAskForHelpSent in numItemSent)
            {
                manager.OnAskForHelpAccepted(itemIdAndNumAskForHelpSent.Key, itemIdAndNumAskForHelpSent.Value);
            }
        }

        public static void OnGiftsSent(this IAppRequestManager manager, List<int> itemIds)
        {
            var numItemSent = new CountMap<int>();
            for (int i = 0; i < itemIds.Count; i++)
            {
                // Repeated ids are folded into a single count, so the manager is called once per
                // item rather than once per request.
                numItemSent.Increment(itemIds[i], 1);
            }
            foreach (var itemIdAndNumGiftsSent in numItemSent)
            {
                manager.OnGiftsSent(itemIdAndNumGiftsSent.Key, itemIdAndNumGiftsSent.Value);
            }
        }

        public static void OnGiftsAccepted(this IAppRequestManager manager, List<int> itemIds)
        {
            var numItemSent = new CountMap<int>();
            for (int i = 0; i < itemIds.Count; i++)
            {
                numItemSent.Increment(itemIds[i], 1);
            }
            // Reports each item's accepted total to the manager, which adds it to the gift accept
            // model.
            foreach (var itemIdAndNumGiftsSent in numItemSent)
            {
                manager.OnGiftsAccepted(itemIdAndNumGiftsSent.Key, itemIdAndNumGiftsSent.Value);
            }
        }
    }
}
