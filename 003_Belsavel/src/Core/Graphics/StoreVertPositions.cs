/*
 * Copies each vertex's object-space position into its vertex color at Start, in edit and play
 * mode: x, y, z become red, green, blue, and alpha is 1.
 */
#region

using UnityEngine;

#endregion

namespace Belsavel.Core.Graphics
{
    /// <summary>
    /// Store object space vertex positions in the color component of vertices.
    /// </summary>
    [ExecuteInEditMode]
    public class StoreVertPositions : MonoBehaviour
    {
        void Start()
        {
            this.SetVertColors();
        }
        
        private void SetVertColors()
        {
            // sharedMesh is the mesh asset itself, so every object using this mesh sees the new
            // colors.
            Mesh mesh = GetComponent<MeshFilter> ().sharedMesh;
            Vector3[] verts = mesh.vertices;
        
            Color[] colors = new Color[verts.Length];
        
            for (int i = 0; i < verts.Length; i++)
            {
                colors[i] = new Color(verts[i].x, verts[i].y, verts[i].z, 1);
            }
            mesh.colors = colors;
        }
    }
}
