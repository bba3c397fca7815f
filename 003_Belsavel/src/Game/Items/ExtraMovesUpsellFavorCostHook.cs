/*
 * Picks the favor cost of the extra-moves item from a price schedule keyed by how many upsells the
 * current puzzle game has purchased. Any other item keeps the original cost, and so does a missing
 * or unusable schedule entry.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.Items
{
    public class ExtraMovesUpsellFavorCostHook
    {
        public static int GetFavorCost(IAppItem item, int originalCost)
        {
            int itemId = item.Item.ItemId;
            int extraMovesItemId = GameContextModel<AppConstantsMessage, AppConstants>.Instance.ExtraMovesItemId;

            if (itemId != extraMovesItemId)
            {
                return originalCost;
            }

            var extraMovesPriceSchedule = GameContextModel<AppConstantsMessage, AppConstants>.Instance.ExtraMovesPriceSchedule;

            if (extraMovesPriceSchedule == null)
            {
                return originalCost;
            }

            int upsellsPurchased = AppGameController.Instance.PuzzleGame.upsellsPurchased;

            // Find closest value in schedule under or equal to number of upsells purchased
            int scheduleKey = -1;

            foreach (var kvp in extraMovesPriceSchedule)
            {
                int key = kvp.Key;
                if (key == upsellsPurchased)
                {
                    scheduleKey = key;
                    break;
                }
                else if (upsellsPurchased > key && key > scheduleKey)
                {
                    scheduleKey = key;
                }
            }

            if (scheduleKey < 0)
            {
                return originalCost;
            }

            var adjustedCost = extraMovesPriceSchedule.GetValueOrDefault(scheduleKey);

            // A zero or negative scheduled price falls back to the original cost.
            if (adjustedCost <= 0)
            {
                return originalCost;
            }

            return adjustedCost;
        }
    }
}
