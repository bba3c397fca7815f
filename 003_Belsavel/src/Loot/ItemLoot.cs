using Belsavel.Core;

namespace Belsavel.Loot
{
	/// <summary>
	/// Loot given for a change event on an item: valid within its time window (seconds, 0 = open)
	/// and level range, and for its item (and secondary item) when the event names one.
	/// </summary>
	public class ItemLoot : IItemLoot
	{
		private readonly ItemLootMessage _message;

		public ItemLoot(ItemLootMessage message)
		{
			_message = message;
		}

		public int Id
		{
			get { return _message.id; }
		}

		public string[] LootEntryKeys
		{
			get { return _message.lootEntryKeys ?? new string[0]; }
		}

		public bool VerifyChangeEvent(ILootDropChangeEvent changeEvent, long now)
		{
			if (_message.startTime > 0 && now < _message.startTime)
			{
				return false;
			}
			if (_message.endTime > 0 && now > _message.endTime)
			{
				return false;
			}
			int level = Singleton<UserInfo>.Instance.Level;
			if (level < _message.minLevel || (_message.maxLevel > 0 && level > _message.maxLevel))
			{
				return false;
			}
			IItemIdLootConditionChangeEvent itemEvent = changeEvent as IItemIdLootConditionChangeEvent;
			if (itemEvent != null)
			{
				if (_message.itemId > 0 && itemEvent.ItemId != _message.itemId)
				{
					return false;
				}
				if (_message.secondaryItemId > 0 && itemEvent.SecondaryItemId != _message.secondaryItemId)
				{
					return false;
				}
			}
			return true;
		}
	}
}
