using Belsavel.Core;

namespace Belsavel.Items
{
	public class ItemQuantity
	{
		public ItemQuantity(int itemId, int quantity)
		{
			ItemId = itemId;
			Quantity = quantity;
		}

		/// <summary>
		/// Requires a non-null message.
		/// </summary>
		public ItemQuantity(ItemQuantityMessage message)
		{
			Quantity = message.quantity;
			ItemId = message.itemId;
		}

		public int ItemId 	{ get; private set; }
		public int Quantity { get; private set; }

		public ItemQuantityMessage MakeItemQuantityMessage()
		{
			// Gives back a message with the same id and quantity.
			return new ItemQuantityMessage (ItemId, Quantity);
		}
	}
}
