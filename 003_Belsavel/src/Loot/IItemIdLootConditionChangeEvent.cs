/*
 * Change event that carries a primary and a secondary item id, both as ints.
 */
namespace Belsavel.Loot
{
	public interface IItemIdLootConditionChangeEvent
	{
		int ItemId { get; }
		int SecondaryItemId { get; }
	}
}
