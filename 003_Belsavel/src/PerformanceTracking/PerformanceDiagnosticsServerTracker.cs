/*
 * Takes a one-off snapshot of scene statistics while tracking is enabled. FlushData counts game
 * objects, visible renderers with their distinct materials and shaders, and the vertices of
 * visible meshes. Nothing is collected between calls, so HasData is just the enabled flag and
 * flushing resets nothing.
 */
using System.Collections.Generic;
using Belsavel.PerformanceTracking.ChangeEvents;
using UnityEngine;

namespace Belsavel.PerformanceTracking
{
    public class PerformanceDiagnosticsServerTracker : MonoBehaviour
    {
        public bool IsTrackingEnabled { get; private set; }

        public bool HasData()
        {
            return IsTrackingEnabled;
        }

        #region Tracking toggling

        protected void StopTracking()
        {
            IsTrackingEnabled = false;
        }

        protected void StartTracking()
        {
            if (IsTrackingEnabled)
            {
                StopTracking();
            }

            // Enabling when already enabled first passes through StopTracking, which only clears
            // the flag.
            IsTrackingEnabled = true;
        }

        public void SetEnableTracking(bool enabled)
        {
            if (IsTrackingEnabled != enabled)
            {
                if (enabled)
                {
                    StartTracking();
                }
                else
                {
                    StopTracking();
                }
            }
        }

        #endregion

        public PerformanceDiagnosticsMessage FlushData()
        {
            if (!HasData())
            {
                return null;
            }

            PerformanceDiagnosticsMessage pdMessage = new PerformanceDiagnosticsMessage();
            
            // Get number of GameObjects
            // http://docs.unity3d.com/ScriptReference/Resources.FindObjectsOfTypeAll.html
            pdMessage.gameObjects = Resources.FindObjectsOfTypeAll(typeof(GameObject)).Length;
            // Unlike the line above, this counts only active objects in loaded scenes.
            pdMessage.activeGameObjects = FindObjectsOfType(typeof(GameObject)).Length;

            // Get number of visible GameObjects and visible vertcies, materials, shaders
            HashSet<Material> visibleMaterials = new HashSet<Material>();
            // Hash sets count each shared material and shader once, however many renderers use it.
            HashSet<Shader> visibleShaders = new HashSet<Shader>();

            pdMessage.visibleRenderers = 0;
            Renderer[] renderers = FindObjectsOfType(typeof(Renderer)) as Renderer[];
            for (int i = 0; i < renderers.Length; i++)
            {
                // Renderer.isVisible is true when any camera renders it, including the editor's
                // scene view.
                if (renderers[i].isVisible)
                {
                    pdMessage.visibleRenderers++;

                    visibleMaterials.Add(renderers[i].sharedMaterial);
                    visibleShaders.Add(renderers[i].sharedMaterial.shader);
                }
            }
            pdMessage.visibleMaterials = visibleMaterials.Count;
            pdMessage.visibleShaders = visibleShaders.Count;

            pdMessage.visibleVertices = 0;
            MeshFilter[] meshFilters = FindObjectsOfType(typeof(MeshFilter)) as MeshFilter[];
            for (int i = 0; i < meshFilters.Length; i++)
            {
                Renderer renderer = meshFilters[i].GetComponent<Renderer>();

                // Mesh filters without a renderer, or whose renderer is not visible, add no
                // vertices; the implicit bool check also treats destroyed components as missing.
                if (!renderer || !renderer.isVisible)
                {
                    continue;
                }
                
                // Vertices are counted per mesh filter, so a mesh shared by three visible objects
                // counts three times.
                pdMessage.visibleVertices += meshFilters[i].sharedMesh.vertexCount;
            }

            return pdMessage;
        }
    }
}
