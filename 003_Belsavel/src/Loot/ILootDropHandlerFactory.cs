/*
 * Applies the drop rewards, given the change event that triggered them and the id of the item
 * loot.
 */
using System.Collections.Generic;
using Belsavel.Rewards;

namespace Belsavel.Loot
{
	public interface ILootDropHandlerFactory
	{
		void ApplyReward( List<IRewardDescriptor> dropRewards, ILootDropChangeEvent lootDropChangeEvent, int itemLootId );
	}
}
