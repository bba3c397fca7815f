/*
 * Holds the shared criteria that CellBoardItem.IsUnlocked evaluates.
 */
using Belsavel.Core;

namespace Belsavel.Items
{
	public static class CellBoardItemCriteria
	{
		public static Criteria<ICellBoardItem> isUnlockedCriteria = new Criteria<ICellBoardItem>();
	}
}
