/*
 * Treats anything except the exact NullCellBoardItem type as a valid item.
 */
namespace Belsavel.Items
{
	public static class ICellBoardItemExtensions
	{
		public static bool IsValid(this ICellBoardItem cellBoardItem)
		{
			return cellBoardItem.GetType() != typeof(NullCellBoardItem);
		}
	}
}
