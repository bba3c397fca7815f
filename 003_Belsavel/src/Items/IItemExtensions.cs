/*
 * Treats anything except the exact NullItem type as a valid item.
 */
namespace Belsavel.Items
{
	public static class IItemExtensions
	{
		public static bool IsValid(this IItem item)
		{
			return item.GetType() != typeof(NullItem);
		}
	}
}
