namespace Belsavel.UI
{
    using UnityEngine;
    using System.Collections.Generic;

    public class UI3DMeshBounder : IUI3DBounder
    {
        private GameObject _gameObject = null;

        public UI3DMeshBounder(GameObject gameObject)
        {
            this._gameObject = gameObject;
        }

        public Bounds LocalBounds
        {
            get
            {
                var meshes = this.GetAllMeshes();
                if (meshes.Count > 0)
                {
                    var bounds = meshes[0].bounds;

                    for (var i = 1; i < meshes.Count; ++i)
                    {
                        bounds.Encapsulate(meshes[i].bounds);
                    }

                    return bounds;
                }

                return default(Bounds);
            }
        }

        private List<Mesh> GetAllMeshes()
        {
            var meshes = new List<Mesh>();


            var filters = this._gameObject.GetComponentsInChildren<MeshFilter>(true);
            for (var i = 0; i < filters.Length; ++i)
            {
                if (filters[i].sharedMesh != null)
                {
                    meshes.Add(filters[i].sharedMesh);
                }
#if DEBUG
                else
                {
                    Core.S8Debug.LogWarning("MeshFilter '" + filters[i].name + "' did not have a mesh.");
                }
#endif
            }

            var renderers = this._gameObject.GetComponentsInChildren<SkinnedMeshRenderer>(true);
            for (var i = 0; i < renderers.Length; ++i)
            {
                if (renderers[i].sharedMesh != null)
                {
                    meshes.Add(renderers[i].sharedMesh);
                }
#if DEBUG
                else
                {
                    Core.S8Debug.LogWarning("SkinnedMeshRenderer '" + renderers[i].name + "' did not have a mesh.");
                }
#endif
            }

            return meshes;
        }
    }
}
