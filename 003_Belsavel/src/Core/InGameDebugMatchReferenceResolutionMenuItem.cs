/*
 * Sealed overrides fix this debug menu item's name, "Match Resolution", and its prefab name,
 * "DebugMatchReferenceResolution".
 */
using UnityEngine;

namespace Belsavel.Core
{
    public class InGameDebugMatchReferenceResolutionMenuItem : InGameDebugMenuItem
    {
        public sealed override string Name { get { return "Match Resolution"; } }
        protected sealed override string PrefabName { get { return "DebugMatchReferenceResolution"; } }
    }
}
