/*
 * Pairs an item with its bonus type, favor cost and description.
 */
using Belsavel.Game;
using Belsavel.Game.Items;
using Belsavel.Items;

namespace Belsavel.Game.Items {
    public interface IAppItem {
        IItem Item { get; }
        BonusType BonusType { get; }
        int FavorCost { get; }
        string Description { get; }
    }
}
