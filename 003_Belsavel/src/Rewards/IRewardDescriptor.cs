/*
 * Read-only reward contents: currency and resource amounts, experience, one item id with its
 * quantity, flags for the storage check and for applying the item, and ids to unlock.
 */
namespace Belsavel.Rewards
{
	public interface IRewardDescriptor
	{
		int Cash { get; }
		int Cash2 { get; }
		int Experience { get; }
		int FavorPoints { get; }
		int Food { get; }
		int Stars { get; }
		int Energy { get; }
		int ItemId { get; }
		int ItemQuantity { get; }
		bool CheckStorageCapacity { get; }
		bool ApplyItemReward { get; }
		int UnlockItemId { get; }
		int UnlockCraftId { get; }
		int UnlockExpansionId { get; }
	}
}
