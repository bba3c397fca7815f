/*
 * Table view data: the number of cells, a Vector2 size for each index, and the cell GameObject for
 * each index.
 */
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.UI
{
	public interface ITableViewDataSource
	{
		int GetNumberOfCellsForTableView(TableViewBase tableView);
		Vector2 GetSizeForCellInTableView(TableViewBase tableView, int index);
		GameObject GetCellForIndexInTableView(TableViewBase tableView, int index);
	}
}
