/*
 * Callbacks a decoration receives when parented to a WallBlock or departed from its old one.
 */
namespace Belsavel.CellBoard 
{
public interface IWallDecoration
{
	void OnParentDecoration(WallBlock wall);
	void OnDeparentDecoration(WallBlock oldWall);
}
}
