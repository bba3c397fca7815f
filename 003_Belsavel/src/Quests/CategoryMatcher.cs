/*
 * Quest requirement that reads an item event's id, looks the item up in the cell board item list,
 * and compares the item's category and subcategory.
 */
using Belsavel.CellBoard;
using Belsavel.Core;

namespace Belsavel.Quests
{
    /// <summary>
    /// Matches item events whose item has the category, and the subcategory unless that is 0.
    /// </summary>
    public class CategoryMatcher : IRequirementMatcher
    {
        private int _category;
        private int _subcategory;

        public void SetValueToCompare(int category, int subcategory)
        {
            _category = category;
            _subcategory = subcategory;
        }

        /// <summary>
        /// The form without an argument never matches, because a category can only be checked on an
        /// item event.
        /// </summary>
        public bool Matches()
        {
            return false;
        }

        public bool Matches(IMatchable matchable)
        {
            var item = matchable as IItemMatchable;
            if (item == null)
            {
                return false;
            }
            // An item id that the item list doesn't know, or one without cell board data, never
            // matches.
            var itemMessage = CellBoardItemList.Instance.LoadById(item.ItemId);
            var cellBoardItem = itemMessage != null ? itemMessage.CellBoardItem : null;
            // For example, category 4 with subcategory 0 matches every item of category 4, while
            // subcategory 2 needs both values to be equal.
            return cellBoardItem != null && cellBoardItem.category == _category
                && (_subcategory == 0 || cellBoardItem.subCategory == _subcategory);
        }
    }
}
