using Belsavel.CellBoard;

namespace Belsavel.Tutorials.Actions
{
	/// <summary>
	/// The board cell a tutorial action works on: by cell id, else the first cell holding the item.
	/// </summary>
	public class TutorialActionCellInfo : ITutorialActionInfo
	{
		public ulong CellId { get; private set; }
		public int ItemId { get; private set; }

		public TutorialActionCellInfo(TutorialActionMessage message)
		{
			LoadFromMessage(message);
		}

		public void LoadFromMessage(TutorialActionMessage message)
		{
			if (message.cellInfo == null)
			{
				return;
			}
			CellId = message.cellInfo.cellId;
			ItemId = message.cellInfo.itemId;
		}

		public Cell GetCell()
		{
			if (CellId != 0)
			{
				Cell cell = Cell.GetCellWithCellId(CellId);
				if (cell != null)
				{
					return cell;
				}
			}
			return ItemId != 0 ? Cell.GetCellWithItemId(ItemId) : null;
		}
	}
}
