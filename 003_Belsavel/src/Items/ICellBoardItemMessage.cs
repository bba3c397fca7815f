/*
 * Combines currency purchasing and item message access with the cell board item data and an
 * unlocked flag.
 */
using UnityEngine;

namespace Belsavel.Items
{
	public interface ICellBoardItemMessage : Belsavel.Currency.ICurrencyPurchasable, IItemMessage
	{
		CellBoardItemMessage CellBoardItem { get; }
		bool IsUnlocked { get; }
	}
}
