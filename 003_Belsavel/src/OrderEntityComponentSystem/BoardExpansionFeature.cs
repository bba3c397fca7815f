using Belsavel.CellBoard;
using Belsavel.Core;

namespace Belsavel.OrderEntityComponentSystem
{
	/// <summary>
	/// Gives the user a board expansion: the expansion is unlocked and added, matured, to the
	/// user's expansions on the board.
	/// </summary>
	public static class BoardExpansionFeature
	{
		public static bool CanGrantExpansion(int expansionId)
		{
			IExpansionMessage expansion = SharedExpansionList.Instance.GetExpansionById(expansionId);
			if (expansion == null)
			{
				return false;
			}
			BoardMessage board = SharedBoard.Instance.BoardInfo;
			return board == null || !board.UserExpansions.data.ContainsKey(expansionId);
		}

		public static bool GrantExpansion(int expansionId)
		{
			if (!CanGrantExpansion(expansionId))
			{
				return false;
			}
			IExpansionMessage expansion = SharedExpansionList.Instance.GetExpansionById(expansionId);
			UserInfo.Instance.UnlockItem(expansion.BaseExpansion.GetExpansionKey());
			BoardMessage board = SharedBoard.Instance.BoardInfo;
			if (board != null)
			{
				board.UserExpansions.data[expansionId] = new UserExpansionMessage(expansionId, TimeUtils.Now);
			}
			return true;
		}
	}
}
