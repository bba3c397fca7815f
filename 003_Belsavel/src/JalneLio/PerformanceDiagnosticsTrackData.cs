/*
 * Holds a snapshot of scene counts: all game objects, active game objects, and visible renderers,
 * vertices, materials and shaders. Each count starts at zero.
 */
namespace Belsavel.JalneLio
{
        public class PerformanceDiagnosticsTrackData : JalneLioTrackData
        {
                public int gameObjects = 0;
                public int activeGameObjects = 0;
                public int visibleRenderers = 0;
                public int visibleVertices = 0;
                public int visibleMaterials = 0;
                public int visibleShaders = 0;
        }
}
