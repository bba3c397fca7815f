/*
 * Declares how shared craft queues are managed, each addressed by an int id and holding indexed
 * slots: enqueue a craft, fertilize or store a slot, unlock the next slot, and query costs, time
 * left and the locked or full state. Queries that depend on time take the current time as a long
 * argument. It extends IDisposable.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.GlobalCraftQueue
{
	public interface IGlobalCraftQueueManager : IDisposable
	{
		void Initialize();

		int GetFertilizeCost( int craftQueueId, int slotIndex, long now );

		long TimeRemainingUntilSlotFinishes( int craftQueueId, int slotIndex, long now );

		int UnlockNextSlotCost( int craftQueueId );

		bool EnqueueGlobalCraft( int craftQueueId, int craftId );

		bool FertilizeGlobalCraft( int craftQueueId, int slotIndex );

		/// <summary>
		/// Default arguments bind at the call site, so a call through this interface with no slot
		/// index always passes 0.
		/// </summary>
		bool StoreGlobalCraft( int craftQueueId, int slotIndex = 0 );

		bool UnlockNextSlot( int craftQueueId );

		void AddGlobalCraftQueuesIfMissing( List<int> craftQueueIds );

		void AddIndividualGlobalCraftQueueIfMissing( int craftQueueId );

		bool IsGlobalCraftQueueFull( int globalCraftQueueId );

		bool IsGlobalCraftQueueLocked( int globalCraftQueueId );

		ulong GetCellIdForGlobalCraftQueueId( int globalCraftQueueId );
	}
}
