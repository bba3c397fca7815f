/*
 * Holds an item id, a quantity and display fields, built either from explicit values or from an
 * ItemMessage. Quantity is re-run through the item hooks on every read.
 */
using Belsavel.Core;
using Belsavel.Items;

namespace Belsavel.Items
{
	public class Item : IItemIdInfo, IItem
	{
		private int _quantity;

		public Item(int itemId, int quantity)
		{
			ItemId = itemId;
			_quantity = quantity;
		}

		public Item(ItemMessage message)
		{
			// A null message leaves ItemId and the raw quantity at 0 and all strings null.
			if(message == null)
				return; 
			
			ItemId = message.itemId;
			Name = message.name;
			_quantity = message.quantity;
			Icon = message.icon;
			LabelReplacement = message.labelReplacement;
			BonusAmount = message.bonusAmount;
		}

		public int ItemId      { get; private set; }
		public string Name     { get; private set; }
		
		public int Quantity
		{
			get
			{
				int result = ItemHooks.quantityHooks.Apply(this, _quantity);
				return result;
			}
		}

		public string ItemKey 
		{
			get
			{
				// The decimal text of the id, for example 42 gives "42";
				// CellBoardItem.IsEarlyUnlocked checks this key.
				return ItemId.ToString();
			}
		}
	
		public string        Icon { get; private set; }
		public string LabelReplacement { get; private set; }
		public int       BonusAmount { get; private set; }
	}
}
