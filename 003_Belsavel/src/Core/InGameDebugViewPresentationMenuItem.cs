/*
 * Sealed overrides fix this debug menu item's name, "View Presentation", and its prefab name,
 * "DebugViewPresentationView".
 */
using UnityEngine;

namespace Belsavel.Core
{
    public class InGameDebugViewPresentationMenuItem : InGameDebugMenuItem
    {
        public sealed override string Name { get { return "View Presentation"; } }
        protected sealed override string PrefabName { get { return "DebugViewPresentationView"; } }
    }
}
