/*
 * Callbacks for a wall tile swap, which passes the old and new WallBlock, and for wall decorations
 * being added or removed.
 */
using UnityEngine;


namespace Belsavel.CellBoard 
{
public interface IWallListener
{
	void WallTileSwitched(WallBlock oldBlock, WallBlock newBlock);
	void WallDecoAdded(IEditableGridItem deco);
	void WallDecoRemoved(IEditableGridItem deco);
}
}
