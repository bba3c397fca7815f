/*
 * Order board queries keyed by slot id: checks for full and partial completion, favor costs for
 * partial completion and speed-up, a cooldown returned as a long, and loot rewards.
 */
using System.Collections.Generic;
using Belsavel.OrderBoard;
using Belsavel.Rewards;

namespace Belsavel.OrderBoard
{
	public interface IOrderSlotDataSource
	{
		bool CanCompleteSlot( int slotId );
		bool CanPartialCompleteSlot( int slotId );
		int GetPartialCompleteFavorCost( int slotId );
		long GetCooldownForSlot( int slotId );
		List<IReward> GetLootRewards( int slotId );
		int GetFavorCostToSpeedUpSlot( int slotId );
	}
}
