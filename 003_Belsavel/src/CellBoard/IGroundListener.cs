/*
 * Callbacks receiving the GroundBlock that was stored or whose ground tile switched.
 */
using UnityEngine;


namespace Belsavel.CellBoard 
{
public interface IGroundListener
{
	void StoredGroundBlock(GroundBlock block);
	void GroundTileSwitched(GroundBlock block);
}
}
