/*
 * Reward that unlocks an item for the player by its item key. It looks the id up in ItemList for
 * the unlock and the name, and in CellBoardItemList for the thumbnail.
 */
using Belsavel.CellBoard;
using Belsavel.Core;
using Belsavel.Items;

namespace Belsavel.Rewards
{
	public class UnlockItemReward : IReward
	{
		private int _itemId;

		public UnlockItemReward(int itemId)
		{
			_itemId = itemId;
		}

		public void Apply()
		{
			// An id missing from ItemList unlocks nothing and raises no error.
			IItemMessage itemMessage = ItemList.Instance.LoadById(_itemId);
			if (itemMessage != null)
			{
				UserInfo.Instance.UnlockItem(itemMessage.BaseItem.GetItemKey());
			}
		}
		
		
        public string DisplaySpriteName()
        {
            ICellBoardItemMessage item = CellBoardItemList.Instance.LoadById(_itemId);
            if (item != null)
            {
                return item.CellBoardItem.thumbnail;
            }
            // Empty when the id has no board item entry, even if ItemList knows the id.
            return string.Empty;
        }
		
		public string DisplaySpriteNameLarge {get; set;}


        public string DisplayInteractiveSpriteName()
        {
            return DisplaySpriteName();
        }

		public string DisplayText()
		{
            IItemMessage item = ItemList.Instance.LoadById(_itemId);
            if (item != null)
            {
                // Shows only the item name; unlike ItemReward, no quantity is appended.
                return string.Format("{0}", item.BaseItem.name);
            }
            return string.Empty;
		}

        public int Count()
        {
            // Only 1 unlock item at a time.
            return 1;
        }

		public string InteractiveSoundName { get; set; }
		
		public int RewardPositionCategory() 
		{ 
			return (int)CategoryType.Expansion;
		}
	}
}
