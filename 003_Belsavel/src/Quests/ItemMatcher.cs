using Belsavel.Core;

namespace Belsavel.Quests
{
    /// <summary>
    /// Matches item events by item id: equal ids match when matchIfEqual is set, different ids
    /// otherwise. Events without an item id never match.
    /// </summary>
    public class ItemMatcher : IRequirementMatcher
    {
        private int _itemId;
        private bool _matchIfEqual = true;

        public void SetValueToCompare(int itemId, bool matchIfEqual)
        {
            _itemId = itemId;
            _matchIfEqual = matchIfEqual;
        }

        public bool Matches()
        {
            return false;
        }

        public bool Matches(IMatchable matchable)
        {
            var item = matchable as IItemMatchable;
            return item != null && (item.ItemId == _itemId) == _matchIfEqual;
        }
    }
}
