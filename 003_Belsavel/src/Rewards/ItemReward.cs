/*
 * Reward that stores a quantity of a board item in board storage and announces the gain with a
 * GainItemEvent; if it was built with applyItemReward false, Apply does nothing. Sprites come from
 * CellBoardItemList and the text comes from ItemList, so an id missing from one list empties only
 * the part that list feeds.
 */
using Belsavel.CellBoard;
using Belsavel.CellBoard.Random;
using Belsavel.Core;
using Belsavel.Items;
using Belsavel.Events;
using Belsavel.CellBoard.Economy;
using Belsavel.CellBoard.Animations;
using Belsavel.CellBoard.BoardBlocks;

namespace Belsavel.Rewards
{
	public class ItemReward : IReward
	{
		private int _itemId;
		private int _itemQuantity;
		private bool _applyItemReward;
		private bool _checkStorageCapacity;
		
		/// <summary>
		/// Single-item shorthand: quantity 1, applied on Apply, with storage capacity checked.
		/// </summary>
		public ItemReward(int itemId) : this(itemId, 1)
		{
			
		}
		
		public ItemReward(int itemId, int quantity, bool applyItemReward = true, bool checkStorageCapacity = true)
		{
			_itemId = itemId;
			_itemQuantity = quantity;
			_applyItemReward = applyItemReward;
			_checkStorageCapacity = checkStorageCapacity;
		}
		
		public void Apply()
		{
			if (_applyItemReward)
			{
				// The capacity flag is passed through to the storage manager, and the event is
				// broadcast only after the store call returns.
				Belsavel.CellBoard.BoardStorageManager.Instance.StoreBoardItem(_itemId, _itemQuantity, _checkStorageCapacity);

				EventManager.BroadcastEvent(new GainItemEvent(_itemId, _itemQuantity));
			}
		}

        public string DisplaySpriteName()
        {
            ICellBoardItemMessage item = CellBoardItemList.Instance.LoadById(_itemId);
            if (item != null)
            {
                return item.CellBoardItem.thumbnail;
            }
            return string.Empty;
        }
		
		public string DisplaySpriteNameLarge {get; set;}


        public string DisplayInteractiveSpriteName()
        {
            ICellBoardItemMessage item = CellBoardItemList.Instance.LoadById(_itemId);
            if (item != null)
            {
                // A null interactive thumbnail falls back to the regular thumbnail, while an empty
                // string is returned as it is.
                if (item.CellBoardItem.interactiveThumbnail != null)
                {
                    return item.CellBoardItem.interactiveThumbnail;
                }
                return DisplaySpriteName();
            }

            return string.Empty;
        }

		public string DisplayText()
		{
            IItemMessage item = ItemList.Instance.LoadById(_itemId);
            if (item != null)
            {
                // An item named Plank with quantity 3, for example, shows "Plank: 3".
                return string.Format("{0}: {1}", item.BaseItem.name, _itemQuantity);
            }
            return string.Empty;
		}


		public int ItemId
		{
			get
			{
				return _itemId;
			}
		}

		public int Count()
		{
			return _itemQuantity;
		}
		

		public string InteractiveSoundName { get; set; }
		
		public int RewardPositionCategory() 
		{ 
			return (int)CategoryType.Boardgoods;
		}
	}
}
