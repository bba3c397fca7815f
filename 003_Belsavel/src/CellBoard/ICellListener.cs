using UnityEngine;

using Belsavel.Core;

namespace Belsavel.CellBoard{
/**
 * @file
 * @brief ICellListener defines the functions that need to be implemented to listen to Cells and make any modification when necessary. For example, if you would want to indicate via the HUD that there are empty Cells available when the number of empty Cells changed, you can implement these functions.
 */	
public interface ICellListener {

	/**
	 * @brief Notifies any subscriber with move data of a Cell about to be moved from one Transform position and rotation to another.
	 * These could be anything from the Board to a Cell. Could also represent moving a GroundBlock.
	 */
	void CellWillMoveToPosition(Cell cell, TransformData fromTransform, TransformData toTransform);
	
	/**
	 * @brief Notifies any subscriber with move data of a Cell that has finished moving from one Transform position and rotation to another.
	 * These could be anything from the Board to a Cell. Could also represent moving a GroundBlock.
	 */
	void CellDidMoveToPosition(Cell cell, TransformData fromTransform, TransformData toTransform);
	
	/**
	 * @brief Stores the Cell on the board.
	 */
	bool StoreCell(Cell cell);
	
	/**
	 * @brief Notifies the Board that the Cell should be removed.
	 */
	void RemoveCell(Cell cell);
	
	/**
	 * @brief Notifies the Board that the Cell is no longer placed on the board and it has been sold.
	 */
	bool SellCell(Cell cell); 
	
	/**
	 * @brief Adds the Cell to the board.
	 */
	bool AddCell(Cell cell);
}
}
