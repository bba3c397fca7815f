using Belsavel.Items;

namespace Belsavel.Core
{
    /// <summary>
    /// The catalogue of all items (names, images, quantities), by item id.
    /// </summary>
    public class ItemList : BaseItemList<IItemMessage, ItemList>
    {
        public ItemList() : base()
        { }
    }
}
