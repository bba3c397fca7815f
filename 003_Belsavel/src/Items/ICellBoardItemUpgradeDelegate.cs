/*
 * Receives the Cell before and after its item upgrades, one call on each side.
 */
using Belsavel.CellBoard;

namespace Belsavel.Items
{
	public interface ICellBoardItemUpgradeDelegate {
		void CellItemWillUpgrade( Cell cell );
		void CellItemUpgraded( Cell cell );
	}
}
