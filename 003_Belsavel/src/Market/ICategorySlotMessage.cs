/*
 * Exposes the CategorySlotMessage that backs an implementing type.
 */
namespace Belsavel.Market
{
	public interface ICategorySlotMessage
	{
		CategorySlotMessage BaseCategorySlot { get; }
	}
}
