/*
 * Sealed overrides fix this debug menu item's name, "User Level", and its prefab name,
 * "DebugUserLevelView".
 */
using UnityEngine;

namespace Belsavel.Core
{
    public class InGameDebugUserLevelMenuItem : InGameDebugMenuItem
    {
        public sealed override string Name { get { return "User Level"; } }
        protected sealed override string PrefabName { get { return "DebugUserLevelView"; } }
    }
}
