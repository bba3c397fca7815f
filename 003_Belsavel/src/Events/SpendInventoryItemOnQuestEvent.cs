/*
 * Represents spending a quantity of an inventory item on one quest task as an event. It is matched
 * through the item id exposed by ItemId, and the quantity, quest id and task index travel in
 * public fields. A lazily created shared instance starts with every field at zero.
 */
using Belsavel.Core;

namespace Belsavel.Events
{
	/**
	 * itemId CraftableItem.id
	 * itemQuantity quantity spent on the quest task
	 */
    class SpendInventoryItemOnQuestEvent : IItemMatchable, IMatchable, IEvent
    {
		public int itemId;
		public int itemQuantity;		
		public int questId;
		public int taskIndex;
		
		public SpendInventoryItemOnQuestEvent()
		{
		}
		
		public SpendInventoryItemOnQuestEvent(int itemId, int itemQuantity, int questId, int taskIndex)
		{
			this.itemId = itemId;
			this.itemQuantity = itemQuantity;
			this.questId = questId;
			this.taskIndex = taskIndex;
		}

		/// <summary>
		/// A read-only view of the public itemId field, so writes to that field show up here.
		/// </summary>
		public int ItemId { get { return itemId; } }		

		private static SpendInventoryItemOnQuestEvent _sharedEvent;
		private static object _lock = new object();
		public static SpendInventoryItemOnQuestEvent GetSharedEvent()
		{
			if (_sharedEvent == null) {
				lock (_lock) {
					if (_sharedEvent == null) {
						_sharedEvent = new SpendInventoryItemOnQuestEvent();
					}
				}
			}
			return _sharedEvent;
		}
		
		public string GetEventIdentifier()
		{
			return "SpendInventoryItemOnQuestEvent";
		}                
    }
}
