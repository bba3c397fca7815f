/*
 * Sealed overrides define the "Console Log" debug menu item, which uses the "VisualLogger" prefab.
 * It sets priority to 200 and returns true for AllowedForTestingUsers.
 */
using System;
using UnityEngine;

namespace Belsavel.Core
{
    public class InGameDebugVisualLoggerMenuItem : InGameDebugMenuItem
    {
        public sealed override int Priority { get { return 200; } }
        public sealed override bool AllowedForTestingUsers { get { return true; } }
        public sealed override string Name { get { return "Console Log"; } }
        protected sealed override string PrefabName { get { return "VisualLogger"; } }
    }
}
