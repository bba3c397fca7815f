/*
 * Builds a two-way lookup between legacy currency types and item ids from the reward messages of
 * the given items. Only loot-cash rewards are registered, mapping Cash to the first such item
 * found. A null list or null reward messages are skipped, leaving the maps empty or partial.
 */
using Belsavel.Currency;
using Belsavel.Core;
using System.Collections.Generic;
namespace Belsavel.Items.Internal
{
    public class CellBoardItemLegacyCurrencyRewardMap
    {
        private Dictionary<CurrencyType, int> _currencyTypeToItemIdMap = new Dictionary<CurrencyType, int>();
        private Dictionary<int, CurrencyType> _itemIdToCurrencyTypeMap = new Dictionary<int, CurrencyType>();

        public CellBoardItemLegacyCurrencyRewardMap(List<ICellBoardItem> items)
        {
            ConstructCurrencyItemMap(items);
        }

        private void ConstructCurrencyItemMap(List<ICellBoardItem> items)
        {
            if (items != null)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    RewardItemMessage message = items[i].RewardItem;
                    if (message != null)
                    {
                        switch (message.rewardType)
                        {
                            case RewardItemMessage.ItemRewardType.ITEM_REWARD_TYPE_LOOT_CASH:
                                RegisterCurrency(CurrencyType.Cash, items[i].ItemId);
                                break;
                        }
                    }
                }
            }
        }

        private void RegisterCurrency(CurrencyType currencyType, int itemId)
        {
            //Al least one item per currency type. First found first in the current map
            if(_currencyTypeToItemIdMap.ContainsKey(currencyType))
            {
                return;
            }

            //Item type contains only one CurrencyType. Ignore System.Id
            if(_itemIdToCurrencyTypeMap.ContainsKey(itemId))
            {
                return;
            }

            _currencyTypeToItemIdMap[currencyType] = itemId;
            _itemIdToCurrencyTypeMap[itemId] = currencyType;
        }

        public int GetCurrencyItemId(CurrencyType currencyType)
        {
            // An unmapped currency gives 0; an unmapped item id gives CurrencyType.INVALID.
            return _currencyTypeToItemIdMap.GetValueOrDefault(currencyType, 0);
        }

        public CurrencyType GetCurrencyType(int itemId)
        {
            return _itemIdToCurrencyTypeMap.GetValueOrDefault(itemId, CurrencyType.INVALID);
        }
    }
}
