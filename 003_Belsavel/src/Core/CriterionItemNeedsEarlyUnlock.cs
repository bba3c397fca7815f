/*
 * Passes exactly when the cell board item reports that it needs an early unlock, without looking
 * at user state.
 */
using Belsavel.Core;
using Belsavel.Items;

namespace Belsavel.Core
{
    public class CriterionItemNeedsEarlyUnlock<T> : ICriterion<T> where T : ICellBoardItem
    {
        public CriterionItemNeedsEarlyUnlock()
        {
        }

        public bool IsCriterionMet(T cellBoardItem)
        {
            return cellBoardItem.NeedsEarlyUnlock;
        }
    }
}
