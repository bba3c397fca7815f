using UnityEngine;

namespace Belsavel.Core.MeshMerge
{
    /// <summary>
    /// Data structure that MeshManager will use as an immediate processing object with the MonoBehaviour data that is used to configure MeshMerge.
    /// </summary>
    public interface IMeshData
    {
        /// <summary>
        /// The source mesh and renderer, and whether the mesh is skinned.
        /// </summary>
        Mesh OriginalMesh { get; }
        Renderer OriginalMeshRenderer { get; }
        bool IsSkinned { get; }
    }
}
