/*
 * Holds the current item catalog from game context data as three collections: a list of app items,
 * a list of their base items and an id map. All three are rebuilt together on each data update. A
 * lookup by an unknown id returns NullAppItem.Instance, or its base item, rather than null.
 */
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.DebugUtils;
using Belsavel.Items;

namespace Belsavel.Game.Items
{
    public class AppItemList : GameContextModel<AppItemListMessage>, IItemList<IAppItem>, IItemList<IItem>
    {
        private List<IItem> _items = new List<IItem>();
        private List<IAppItem> _appItems = new List<IAppItem>();
        private Dictionary<int, AppItem> _map = new Dictionary<int, AppItem>();

        List<IItem> IItemList<IItem>.Items { get { return _items; } }
        List<IAppItem> IItemList<IAppItem>.Items { get { return _appItems; } }

        IItem IItemList<IItem>.LoadById(int itemId)
        {
            return LoadAppItemById(itemId).Item;
        }

        IAppItem IItemList<IAppItem>.LoadById(int itemId)
        {
            return LoadAppItemById(itemId);
        }

        bool IItemList<IItem>.IsValid(int itemId)
        {
            return _map.ContainsKey(itemId);
        }

        bool IItemList<IAppItem>.IsValid(int itemId)
        {
            return _map.ContainsKey(itemId);
        }

        private IAppItem LoadAppItemById(int itemId)
        {
            if(!_map.ContainsKey(itemId))
                return NullAppItem.Instance;
            return _map[itemId];
        }

        protected override void HandleDataUpdated(AppItemListMessage data)
        {
            // All three collections are cleared first, so null data leaves an empty catalog. A
            // repeated item id overwrites its map entry but is added to both lists again.
            _map.Clear();
            _items.Clear();
            _appItems.Clear();
            if (data == null || data.values == null)
                return;

            for (int i = 0; i < data.values.Length; ++i)
            {
                var item = new AppItem(data.values[i]);
                _map[item.Item.ItemId] = item;
                _appItems.Add(item);
                _items.Add(item.Item);
            }
        }
    }
}
