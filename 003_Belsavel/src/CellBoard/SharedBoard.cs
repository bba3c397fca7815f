/*
 * Board of ICellMessage cells whose Instance and Cells are read by CellBoardUtils.
 */
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Core;
using Belsavel.Game;

namespace Belsavel.CellBoard
{
	public class SharedBoard : Board<ICellMessage, SharedBoard>
	{
		public SharedBoard() : base()
		{ }
	}
}
