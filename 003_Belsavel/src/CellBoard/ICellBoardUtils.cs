/*
 * Returns integer-keyed item counts for on the board, off it, or both combined.
 */
using System.Collections.Generic;

namespace Belsavel.CellBoard {
	public interface ICellBoardUtils {
		Dictionary<int, int> GetOnAndOffBoardItemCounts ();
		Dictionary<int, int> GetOnBoardItemCounts ();
		Dictionary<int, int> GetOffBoardItemCounts ();
	}
}
