/*
 * Wraps an item message. The base item is built once at construction, and the other properties
 * read the message on each access.
 */
using Belsavel.Items;

namespace Belsavel.Game.Items
{
    public class AppItem : IAppItem
    {
        private AppItemMessage _message;

        public AppItem(AppItemMessage message)
        {
            _message = message;
            Item = new global::Belsavel.Items.Item(_message.baseItem);
        }
    
        public IItem Item { get; private set; }
        public BonusType BonusType { get { return _message.bonusType; } }
        public string Description { get { return _message.description; } }
        /// <summary>
        /// Extra-moves items get their cost from ExtraMovesUpsellFavorCostHook, which may replace
        /// the listed price; other items use the message cost as it is.
        /// </summary>
        public int FavorCost { get {
            if(BonusType == BonusType.BonusTypeExtraMoves)
            {
                return ExtraMovesUpsellFavorCostHook.GetFavorCost (this, _message.favorCost);
            }
            return _message.favorCost;}}
    }

}
