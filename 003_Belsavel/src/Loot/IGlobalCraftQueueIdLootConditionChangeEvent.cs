/*
 * Loot condition change event that carries a global craft queue id.
 */
namespace Belsavel.Loot {
	public interface IGlobalCraftQueueIdLootConditionChangeEvent {
		int GlobalCraftQueueId { get; }
	}
}
