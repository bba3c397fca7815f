/*
 * Wall orientation along the X or Z axis, or NONE.
 */
namespace Belsavel.CellBoard 
{
public enum WallOrientation
{
	NONE,
	X,
	Z
}
}
