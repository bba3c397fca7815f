/*
 * Holds the item id and quantity from a reward message and resolves the item's icon name on
 * demand. It caches the icon name once it is found.
 */
using Belsavel.Core;
using Belsavel.Game.Items;
using Belsavel.Game.LimitedTimeEvents;
using Belsavel.Items;
using Belsavel.Puzzle;
using UnityEngine;

namespace Belsavel.Game.UI
{
public class AppLimitedTimeRewardItemViewConfig
{
    private int _itemId;
    private int _itemQuantity;
    private string _itemIconURL;

    public AppLimitedTimeRewardItemViewConfig(PuzzleItemRewardMessage message)
    {
        _itemId = message.itemId;
        _itemQuantity = message.itemQuantity;
    }

    public int ItemId {
        get {
            return _itemId;
        }
    }

    public int ItemQuantity {
        get {
            return _itemQuantity;
        }
    }

    public string GetIconName()
    {
        // A bonus type with no entry in the mapping gives null. The lookup then runs again on the
        // next call.
        if(_itemIconURL == null)
        {
            var itemData = ItemFactory.LoadById<IAppItem>(_itemId);
            _itemIconURL = GameContextModel<AppConstantsMessage, AppConstants>.Instance.ItemIconMapping.GetValueOrDefault((int)itemData.BonusType);
        }

        return _itemIconURL;
    }
}
}
