/*
 * Gives access to the base GlobalCraftQueueMessage and to the favor cost of unlocking a given slot
 * index.
 */
namespace Belsavel.GlobalCraftQueue
{
	public interface IGlobalCraftQueueMessage
	{
		GlobalCraftQueueMessage BaseGlobalCraftQueue { get; }

		int UnlockSlotFavorCost( int slotIndex );
	}
}
