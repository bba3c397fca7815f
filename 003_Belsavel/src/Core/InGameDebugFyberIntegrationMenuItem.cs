/*
 * Defines an InGameDebugMenuItem subclass for "Fyber Integration" whose prefab name is
 * "DebugFyberIntegrationView"; both values come from constants returned by the overridden
 * properties.
 */
using UnityEngine;

namespace Belsavel.Core
{
    public class InGameDebugFyberIntegrationMenuItem : InGameDebugMenuItem
    {
        const string kName = "Fyber Integration";
        const string kPrefabName = "DebugFyberIntegrationView";

        public InGameDebugFyberIntegrationMenuItem() : base() {}

        public override string Name { get { return kName; } }
        protected override string PrefabName { get { return kPrefabName; } }
    }
}
