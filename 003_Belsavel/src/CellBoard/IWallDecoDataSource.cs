using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.MeshMerge;

namespace Belsavel.CellBoard 
{
/// <summary>
/// Finds the wall block that a wall decoration would attach to.
/// </summary>
public interface IWallDecoDataSource
{
    /* provides an easy way to get a wall object given a location,
     * using the parent's position as the x,y,z */
    WallBlock GetWallWithCoordinates(Vector3 pos, Quaternion rot);

    /// <summary>
    /// Looks up the wall by grid slot instead of world position.
    /// </summary>
    WallBlock GetWallWithCoordinates(IntVector2 gridPosition, Quaternion rot);

    /* provides an easy way to get a wall object given a location,
     * using the given x,y,z */
    WallBlock GetWallWithCoordinates(float x, float y, Quaternion rot);

    /// <summary>
    /// Projects the position onto the nearest wall before lookup.
    /// </summary>
    WallBlock GetProjectedWallWithCoordinates(Vector3 pos, Quaternion rot);

   	/// <summary>
   	/// Checks whether the object fits on a wall at its grid position and rotation.
   	/// </summary>
   	bool IsWallDecoPlacementValid(IGridObject gridObject); 
}
}
