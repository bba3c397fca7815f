/*
 * Sealed overrides fix this debug menu item's name, "Shaders", and its prefab name,
 * "DebugShadersView".
 */
using UnityEngine;

namespace Belsavel.Core
{
    public class InGameDebugShadersMenuItem : InGameDebugMenuItem
    {
        public sealed override string Name { get { return "Shaders"; } }
        protected sealed override string PrefabName { get { return "DebugShadersView"; } }
    }
}
