/*
 * Sealed overrides fix this debug menu item's name, "UI", and its prefab name, "DebugUI".
 */
using UnityEngine;

namespace Belsavel.Core
{
    public class InGameDebugUIRebuildVisualizer : InGameDebugMenuItem
    {
        public sealed override string Name { get { return "UI"; } }
        protected sealed override string PrefabName { get { return "DebugUI"; } }
    }
}
