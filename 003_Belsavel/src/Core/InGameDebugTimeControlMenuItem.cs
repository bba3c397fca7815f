/*
 * Sealed overrides fix this debug menu item's name, "Time Control", and its prefab name,
 * "DebugTime".
 */
using UnityEngine;

namespace Belsavel.Core
{
    public class InGameDebugTimeControlMenuItem : InGameDebugMenuItem
    {
        public sealed override string Name { get { return "Time Control"; } }
        protected sealed override string PrefabName { get { return "DebugTime"; } }
    }
}
