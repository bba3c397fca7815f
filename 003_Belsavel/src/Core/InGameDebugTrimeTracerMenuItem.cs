/*
 * Sealed overrides fix this debug menu item's name, "Time Tracer", and its prefab name,
 * "DebugTimeTracerView".
 */
using UnityEngine;

namespace Belsavel.Core
{
    public class InGameDebugTrimeTracerMenuItem : InGameDebugMenuItem
    {
        public sealed override string Name { get { return "Time Tracer"; } }
        protected sealed override string PrefabName { get { return "DebugTimeTracerView"; } }
    }
}
